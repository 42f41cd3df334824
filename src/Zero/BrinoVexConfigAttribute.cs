using System;

namespace Zero
{
    /// <summary>
    /// Names a configuration class and the JSON file under the configs root that fills it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BrinoVexConfigAttribute : Attribute
    {
        public readonly string name;
        public readonly string path;

        public BrinoVexConfigAttribute(string name, string path)
        {
            this.name = name;
            this.path = path;
        }
    }
}
