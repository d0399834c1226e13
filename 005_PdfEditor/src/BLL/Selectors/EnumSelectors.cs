namespace PdfEditor.BLL.Selectors
{
    /// <summary>
    /// 打开文件对话框获得上次选择的文件夹路径
    /// </summary>
    public delegate string InitSelectorFolderPathHandler();

    /// <summary>
    /// 保存文件夹路径，下次打开对话框时调用
    /// </summary>
    public delegate void SaveLastSelectPathHandler(string lastPath);
}
