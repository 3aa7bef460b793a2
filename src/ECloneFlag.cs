namespace Radio
{
    /// <summary>
    /// 克隆方式: read the radio into the image, or write the image to the radio.
    /// </summary>
    public enum ECloneFlag
    {
        Read,
        Write
    }
}
