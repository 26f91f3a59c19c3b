namespace BaiduHelperV2.Setup
{
    /// <summary>
    /// 代码安装攻略: how to put the tracking code shown in the 统计代码 panel into the landing pages.
    /// </summary>
    public partial class CodeRaiders : MetroFramework.Forms.MetroForm
    {
        public CodeRaiders()
        {
            InitializeComponent();
            mbtnClose.Click += (s, e) => Close();
        }
    }
}
