/*
 * Feeds each command-line argument into a Person's Name, printing every change notice and whether
 * the value changed, then raises a Name notice directly.
 */
#:project ../src
#:property Nullable=disable

using System;
using Aldario.Common.NotifyPropertyChanged;

var person = new Person();
person.PropertyChanged += (sender, e) => Console.WriteLine("changed: " + e.PropertyName);

foreach (var name in args)
{
    person.Name = name;
    // A repeated argument prints unchanged.
    Console.WriteLine(name + ": " + (person.Changed ? "set" : "unchanged"));
}

((INPCBase)person).NotifyChanged("Name");

class Person : NPCBase
{
    public bool Changed;
    private string name;

    public string Name
    {
        get { return name; }
        set { Changed = SetProperty(ref name, value, additionalPropertyNames: "Greeting"); }
    }
}
