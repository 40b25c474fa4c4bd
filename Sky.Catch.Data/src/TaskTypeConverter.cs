/*
 * Converts values of a given enum type using the standard EnumConverter behavior.
 */
using System;

namespace Sky.Catch.Data
{
    internal class TaskTypeConverter:System.ComponentModel.EnumConverter
    {

     /// <summary>
     /// Runs once, before the first converter instance is created or any static member is used.
     /// </summary>
     static TaskTypeConverter()
        {
            ElberexCopyRight.Startup();
        }

     public TaskTypeConverter(Type type) : base(type)
        {
        }
    }
}
