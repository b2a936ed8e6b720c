/*
 * Makes a SkuView over this window its DataContext, and opens the group and item dialogs modally.
 */
using SkuGenerator.ModelViews;
using System.Windows;

namespace SkuGenerator
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            var skuView = new SkuView(this);

            this.DataContext = skuView;
        }

        public void AddGroup()
        {
            var addGroupWindow = new GroupWindow();
            addGroupWindow.Owner = this;
            // Each dialog shares the same view model, so what it stores lands in the lists this
            // window shows.
            addGroupWindow.DataContext = this.DataContext;

            addGroupWindow.ShowDialog();
        }

        public void AddItem()
        {
            var addItemWindow = new ItemWindow();
            addItemWindow.Owner = this;
            addItemWindow.DataContext = this.DataContext;

            addItemWindow.ShowDialog();
        }
    }
}
