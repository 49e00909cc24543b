/*
 * Checks the tri-state summary DataClassAll derives from its rows' IsChecked flags: false when
 * none are ticked, null when some are, true when all are. Setting the summary to true or false is
 * expected to push that value to every row, while null leaves the rows alone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace ItemsCheckedDemo.Tests
{
    public class DataClassAllTests
    {
        // The list as the window builds it: each record of GetData wrapped in a DataClass.
        private static DataClassAll Build(int count = int.MaxValue)
        {
            // With the default int.MaxValue, Take keeps every record; a smaller count trims the
            // list, as Build(5) does below.
            return new DataClassAll(Data.GetData().Take(count).Select(d => new DataClass(d)).ToList());
        }

        private static List<string> Record(INotifyPropertyChanged source)
        {
            var raised = new List<string>();
            // The handler stays attached, so the returned list keeps growing with every later
            // event from that source.
            source.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            return raised;
        }

        [Fact]
        public void TickingRowsUpdatesTheSummary()
        {
            var all = Build();
            var raised = Record(all);
            Assert.False(all.AllMembersAreChecked);

            all.Members[3].IsChecked = true;
            // One ticked row among unticked ones is a mixed state, reported as null with exactly
            // one notification.
            Assert.Null(all.AllMembersAreChecked);
            Assert.Equal(new[] { "AllMembersAreChecked" }, raised);

            foreach (var row in all.Members)
                row.IsChecked = true;
            Assert.True(all.AllMembersAreChecked);
        }

        [Fact]
        public void TickingTheSummarySetsEveryRow()
        {
            var all = Build();
            all.AllMembersAreChecked = true;
            Assert.All(all.Members, row => Assert.True(row.IsChecked));

            all.AllMembersAreChecked = false;
            Assert.All(all.Members, row => Assert.False(row.IsChecked));

            all.Members[0].IsChecked = true;
            // Assigning null leaves each row as it was, which the next two asserts confirm.
            all.AllMembersAreChecked = null;
            Assert.True(all.Members[0].IsChecked);
            Assert.False(all.Members[1].IsChecked);
        }

        [Fact]
        public void RulesStatedInTheComments()
        {
            // An empty list is expected to give null, not true or false.
            Assert.Null(new DataClassAll(new List<DataClass>()).AllMembersAreChecked);

            var all = Build(5);
            all.Members[0].IsChecked = true;
            all.Members[1].IsChecked = true;
            var rowRaised = Record(all.Members[0]);
            all.Members[0].IsChecked = true;
            // Setting a row to the value it already holds raises no PropertyChanged.
            Assert.Empty(rowRaised);

            var raised = Record(all);
            all.AllMembersAreChecked = true;
            // Two of the five rows were already ticked, so three rows change and the summary is
            // expected to notify once per change.
            Assert.Equal(3, raised.Count);
        }
    }
}
