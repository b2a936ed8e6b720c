using System.Windows;

namespace SkuGenerator
{
    public partial class GroupWindow : Window
    {
        public GroupWindow()
        {
            InitializeComponent();
        }
    }
}
