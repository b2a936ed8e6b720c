using System.Windows;

namespace SkuGenerator
{
    public partial class App : Application
    {
    }
}
