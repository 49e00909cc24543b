using System.Windows;

namespace ItemsCheckedDemo
{
    public partial class App : Application
    {
    }
}
