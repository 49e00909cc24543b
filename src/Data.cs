/*
 * Supplies a fixed table of person records and wraps each one so a bound view can tick it, with a
 * combined tri-state value over a whole list. GetData builds the Data records, DataClass adds a
 * change-notifying IsChecked on top of one record, and DataClassAll takes a list of those
 * wrappers. DataClassAll listens to every member's IsChecked changes and re-announces its own
 * AllMembersAreChecked. Setting that value pushes it down to each member, and those member changes
 * flow back up as notifications.
 */
using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;

namespace ItemsCheckedDemo
{
    public class Data
    {
        /// <summary>
        /// Each call builds a new array. Identical name and age rows repeat, and nothing merges
        /// them, so equal rows are still separate objects.
        /// </summary>
        public static Data[] GetData() 
        {
            return new Data[] 
            {
                new Data("Jane", "Smith",  24),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Wallace", "Barrington", 42),
                new Data("Jane", "Smith",  23),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Jane", "Smith",  24),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Wallace", "Barrington", 42),
                new Data("Jane", "Smith",  23),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Jane", "Smith",  24),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Wallace", "Barrington", 42),
                new Data("Jane", "Smith",  23),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Jane", "Smith",  24),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Wallace", "Barrington", 42),
                new Data("Jane", "Smith",  23),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Jane", "Smith",  24),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28),
                new Data("Wallace", "Barrington", 42),
                new Data("Jane", "Smith",  23),
                new Data("Mike", "Wheeler", 45),
                new Data("Ned",  "Ableton", 67),
                new Data("Patrick", "McCort", 12),
                new Data("Ravi", "Patel", 28)
            }; 
        }

        /// <summary>
        /// The values are fixed here for good, because every property setter is private.
        /// </summary>
        public Data(string fname, string lname, int age)
        {
            FirstName = fname; LastName = lname; Age = age;
        }

        public int Age { get; private set; }
        public string FirstName{ get; private set; }
        public string LastName{ get; private set; }
    }
    /// <summary>
    /// Name and age are read-only pass-throughs to the wrapped record. Only IsChecked can change,
    /// and only it raises PropertyChanged.
    /// </summary>
    public class DataClass : INotifyPropertyChanged
    {

        private readonly Data data;
        private bool isChecked;


        public DataClass(Data mydata ) { data = mydata; }

        public event PropertyChangedEventHandler PropertyChanged;

        public string FirstName { get { return data.FirstName; } }
        public string LastName  { get { return data.LastName; } }
        public int    Age       { get { return data.Age; } }

        public bool IsChecked 
        { 
            get { return isChecked; } 
            set
            {
                // Writing the current value again raises no event. So pushing a value down from
                // DataClassAll notifies only the members that actually change.
                if (value != isChecked)
                {
                isChecked = value;
                OnPropertyChanged("IsChecked");
                }
            }
        }


        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // When there are no subscribers, the change is simply not announced.
            if(this.PropertyChanged != null)
                this.PropertyChanged(this, e); 
        }
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
    public class DataClassAll : INotifyPropertyChanged
    {
        public DataClassAll(List<DataClass> members)
        {
            Members = members;
            // Only members in the list at construction get a handler. Members returns that same
            // list object, so items added later are counted by the getter but never trigger a
            // notification.
            foreach (DataClass dat in members)
                dat.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "IsChecked")
                        OnPropertyChanged("AllMembersAreChecked");
                };
        }
        public List<DataClass> Members { get; private set; }
        /// <summary>
        /// The result is true when every member is checked, false when none is, and null when they
        /// differ or the list is empty.
        /// </summary>
        public bool? AllMembersAreChecked
        {
            get
            {
                bool? IsCheck = null;

 
                for (int i = 0; i < Members.Count; i++)
                {
                    // The first member's state becomes the reference that the rest are compared
                    // against.
                    if (i == 0)
                    {
                        IsCheck = Members[0].IsChecked;
                    }
                    else
                    {
                        // Example: for [true, true, false], IsCheck is true after index 0 and
                        // still true at index 1. At index 2 the values differ, so it becomes null
                        // and the loop stops early.
                        if (IsCheck != Members[i].IsChecked)
                        {
                            IsCheck = null;
                            break;
                        }
                    }
                }
                return IsCheck;
            }
            set
            {
                // A null value is ignored, so the mixed state cannot be pushed down to the
                // members.
                if (value == null) return;

                // Each member that actually changes raises IsChecked, and each of those raises
                // AllMembersAreChecked once. Checking three unchecked members therefore gives
                // three aggregate notifications.
                foreach(DataClass dat in Members)
                   dat.IsChecked = value.Value;  
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every AllMembersAreChecked notification comes from here, and the value is recomputed
        /// when a listener reads it.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }
}
