/*
 * Checks NPCBase notification through a Person subclass whose setters call SetProperty and whose
 * OnPropertyChanged override records each notice before passing it on. Listen attaches a handler
 * that collects event names, so tests compare the exact order subscribers see: dependent names
 * first, then the property's own name, and nothing when the new value equals the old.
 */
using System.Collections.Generic;
using Xunit;

namespace Aldario.Common.NotifyPropertyChanged.Tests
{
    public class NPCBaseTests
    {
        private class Person : NPCBase
        {
            public readonly List<string> Intercepted = new List<string>();
            public bool Changed;
            private string name;
            private int age;

            public string Name
            {
                get { return name; }
                set { Changed = SetProperty(ref name, value, additionalPropertyNames: "Greeting"); }
            }

            public int Age
            {
                get { return age; }
                // With these arguments, SetPropertyRules expects a change from 0 to 1 to raise
                // only IsAdult, so the nulls among them raise nothing.
                set { Changed = SetProperty(ref age, value, null, "IsAdult", null); }
            }

            protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
            {
                Intercepted.Add(e.PropertyName);
                base.OnPropertyChanged(e);
            }
        }

        /// <summary>
        /// Subscribes through the INPCBase interface and returns the live list, so later events
        /// keep appending and callers clear it between steps.
        /// </summary>
        private static List<string> Listen(INPCBase target)
        {
            var heard = new List<string>();
            target.PropertyChanged += (sender, e) => heard.Add(e.PropertyName);
            return heard;
        }

        [Fact]
        public void SetPropertyRaisesDependentNamesThenItsOwnOnlyWhenTheValueDiffers()
        {
            var person = new Person();
            var heard = Listen(person);

            person.Name = "Ann";
            Assert.True(person.Changed);
            Assert.Equal(new[] { "Greeting", "Name" }, heard);

            heard.Clear();
            person.Name = "Ann";
            Assert.False(person.Changed);
            Assert.Empty(heard);
        }

        [Fact]
        public void NotifyChangedRaisesTheNamesInOrder()
        {
            var person = new Person();
            var heard = Listen(person);

            ((INPCBase)person).NotifyChanged("A", "B", "C");
            // The list overload appends after the params call, giving one combined order.
            person.NotifyChanged(new List<string> { "D", "E" });

            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, heard);
        }

        [Fact]
        public void OnPropertyChangedOverrideSeesEveryNotice()
        {
            var person = new Person();

            person.Name = "Ann";
            person.NotifyChanged("A", "B");
            person.NotifyChanged(new[] { "C" });

            Assert.Equal(new[] { "Greeting", "Name", "A", "B", "C" }, person.Intercepted);
        }

        [Fact]
        public void SetPropertyRules()
        {
            var person = new Person();
            var heard = Listen(person);

            // Null over null.
            person.Name = null;
            // Name starts null, so setting null compares equal and raises nothing.
            Assert.False(person.Changed);

            // Null over a value.
            person.Name = "Ann";
            // Clearing after setting Ann isolates the notices of the null set.
            heard.Clear();
            person.Name = null;
            Assert.True(person.Changed);
            Assert.Equal(new[] { "Greeting", "Name" }, heard);

            // An equal value type.
            heard.Clear();
            // Age is still its default 0, so this set is equal and raises nothing.
            person.Age = 0;
            Assert.False(person.Changed);
            Assert.Empty(heard);

            // Null names are dropped.
            person.Age = 1;
            Assert.True(person.Changed);
            Assert.Equal(new[] { "IsAdult" }, heard);
        }
    }
}
