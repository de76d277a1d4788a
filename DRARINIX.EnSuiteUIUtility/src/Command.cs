/*
 * Pairs a command name with any content object; serializing an instance also requires Content's
 * runtime type to be serializable.
 */
using Infragistics.Win.UltraWinToolbars;
using System;

namespace DRARINIX.EnSuiteUIUtility
{
    [Serializable]
    public class Command
    {
        public string Name;
        public object Content;
        public Command(string name, object content)
        {
            Name = name;
            Content = content;
        }
    }
}
