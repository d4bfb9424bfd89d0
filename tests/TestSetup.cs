using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms controls are made on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace sprite_editor.Tests
{
    /// <summary>
    /// Reaches the private members of the program's forms and controls, as the tests drive them
    /// where no menu item or button path avoids a dialog.
    /// </summary>
    static class Private
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Flags).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, Flags).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(Flags))
            {
                if (m.Name == method && m.GetParameters().Length == args.Length)
                {
                    try
                    {
                        return m.Invoke(target, args);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
            throw new MissingMethodException(method);
        }

        /// <summary>
        /// A main window shown with a blank project. Form1_Load reads the command line, which in
        /// the test host holds the host's own arguments, so its no-argument path is taken here
        /// (StartTests runs the real start in a process of its own).
        /// </summary>
        public static Form1 ShowMainWindow()
        {
            Form1 form = new Form1();
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "Form1_Load");
            form.Show();
            Call(form, "ShowSpriteEditor", false);
            Call(form, "CreateNewProject");
            Call(form, "SetSpriteListView", true);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes a main window without its save prompt.
        /// </summary>
        public static void Close(Form1 form)
        {
            Set(form, "isProjectChanged", false);
            form.Close();
            form.Dispose();
        }
    }
}
