/*
 * Reflection helpers for the tests. Get reads a private instance field of BIZTALK by name and
 * casts it. Call invokes a non-public instance method on the target's runtime type, which also
 * finds inherited protected members such as a control's OnClick.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QUADATIX.Tests
{
    // Reaches the form's private controls and handlers as its designer wiring does.
    static class FormDriver
    {
        public static T Get<T>(this BIZTALK form, string name)
        {
            // An unknown name makes GetField return null, which then fails here with a
            // NullReferenceException.
            return (T)typeof(BIZTALK).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static object Call(this object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
