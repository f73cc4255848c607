/*
 * Sets the assembly version and declares an empty class with no state or behavior.
 */
using System.Reflection;
using System;

[assembly: AssemblyVersion("8.8.2023.223")]
namespace ZalvaVel.Version
{
    public class ImVerion
    {
        public ImVerion()
        {
        }
    }
}
