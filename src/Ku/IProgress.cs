// Ku library (the maker's, not to be had here): written again from this program's callers.
using System;

namespace Ku
{
    /// <summary>
    /// 进度回调: told of a long task's start, progress, end and failure.
    /// </summary>
    public interface IProgress
    {
        void OnStart();
        void OnStop();
        void OnError(Exception ex);
        void OnProgress(int done, int total);
    }
}
