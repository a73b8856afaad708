/*
 * Defines an attribute that holds one name string: the constructor stores its argument through the
 * Name property, which the host can read or overwrite later.
 */
using System;
using System.Runtime.CompilerServices;

namespace BRADARA.Common
{
    /// <summary>
    /// 运行时手动指定名称
    /// </summary>
    public class ManualNameAttribute : System.Attribute
    {
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManualNameAttribute(string name)
        {
            this.Name = name;
        }
    }
}
