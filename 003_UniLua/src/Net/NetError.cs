namespace Net
{
    /// <summary>
    /// The server's result codes that the handlers compare a reply's code with.
    /// </summary>
    public static class NetError
    {
        public const ushort Ret_Success = 0;
    }
}
