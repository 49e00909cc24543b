/*
 * Builds the window's data context by wrapping each record from Data.GetData in a DataClass and
 * handing the list to DataClassAll.
 */
using System.Collections.Generic;
using System.Windows;

namespace ItemsCheckedDemo
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            List<DataClass> members = new List<DataClass>();
            foreach (Data dat in Data.GetData())
                members.Add(new DataClass(dat));
            DataContext = new DataClassAll(members);
        }
    }
}
