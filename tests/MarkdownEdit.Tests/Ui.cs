using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Windows Forms under Mono shares one X connection: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MarkdownEdit.Tests
{
    /// <summary>
    /// Runs WinForms code on an STA thread of its own and answers modal dialogs in place of a person.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        /// <summary>
        /// When a form of type T shows (on this thread), hands it to answer once.
        /// </summary>
        public static void WhenShown<T>(Action<T> answer) where T : Form
        {
            WhenShown(f => f is T, f => answer((T)f));
        }

        /// <summary>
        /// When a visible form that matches shows (on this thread), hands it to answer once.
        /// </summary>
        private static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A control of the form by its name, searched in all children.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A private field of an object, for the designer's controls that nothing exposes.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            var field = owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return (T)field.GetValue(owner);
        }
    
        /// <summary>
        /// Calls a private event handler of a form or control, as the event would.
        /// </summary>
        public static void Handler(object owner, string name)
        {
            owner.GetType().GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    
        /// <summary>
        /// Answers the next message box with the button of the given result.
        /// </summary>
        public static void AnswerMessageBox(DialogResult answer)
        {
            WhenShown(f => f.GetType().Name.Contains("MessageBox"), box => box.DialogResult = answer);
        }
    }
}
