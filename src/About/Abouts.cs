using System.Reflection;
using System.Windows.Forms;

namespace BaiduHelperV2.About
{
    /// <summary>
    /// 关于我们 tab: the product, its version as built, and what it is for.
    /// </summary>
    public partial class Abouts : UserControl
    {
        public Abouts()
        {
            InitializeComponent();
            Assembly assembly = typeof(Abouts).Assembly;
            var product = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            mlbVersion.Text = string.Format("{0}　版本：{1}",
                product != null ? product.Product : assembly.GetName().Name, assembly.GetName().Version);
        }
    }
}
