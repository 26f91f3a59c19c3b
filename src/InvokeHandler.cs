namespace BaiduHelperV2
{
    /// <summary>
    /// A parameterless callback that worker threads hand to Control.Invoke to update the UI.
    /// </summary>
    public delegate void InvokeHandler();
}
