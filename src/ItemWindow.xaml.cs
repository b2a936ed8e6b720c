using System.Windows;

namespace SkuGenerator
{
    public partial class ItemWindow : Window
    {
        public ItemWindow()
        {
            InitializeComponent();
        }
    }
}
