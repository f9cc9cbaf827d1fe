using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PCFerret.Tests
{
    /// <summary>
    /// Runs program code that opens modal windows. A timer on the test's own thread answers each
    /// window as it opens: the handler given may fill it in and close it (return true); message
    /// boxes it leaves are answered Yes, or else OK. The texts of the message boxes are kept.
    /// </summary>
    static class UiDriver
    {
        public static List<string> Run(Action action, Func<Form, bool> handler = null, string messageBoxAnswer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || seen.Contains(form))
                    {
                        continue;
                    }
                    seen.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                        if (handler != null && handler(form))
                        {
                            continue;
                        }
                        var buttons = Descendants(form).OfType<Button>().ToList();
                        Button answer = buttons.FirstOrDefault(b => b.Text == (messageBoxAnswer ?? "Yes")) ?? buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.First();
                        answer.PerformClick();
                    }
                    else if (handler == null || !handler(form))
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>Calls a private method of an object, as its event handler would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Reads a private field of an object, or a static one when target is a Type.</summary>
        public static T Field<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target is Type ? null : target);
        }
    }
}
