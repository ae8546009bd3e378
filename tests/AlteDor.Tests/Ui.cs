using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlteDor.Tests
{
    /// <summary>
    /// One UI thread with a running message loop for all tests, as the program has; tests act
    /// on it through Do (waits) and Post (for modal dialogs, which then block that call), and
    /// reach private members as the designer's event wiring would.
    /// </summary>
    static class Ui
    {
        public static readonly string Dongles = Path.Combine(Path.GetTempPath(), "altedor-test-dongles.ini");
        static readonly Control marshal;
        static readonly List<Exception> uiErrors = new List<Exception>();

        static Ui()
        {
            Environment.SetEnvironmentVariable("ALTEDOR_DONGLES", Dongles);
            SetDongles("");
            ManualResetEvent ready = new ManualResetEvent(false);
            Control created = null;
            Thread thread = new Thread(() =>
            {
                // An error on the UI thread fails the test instead of opening an error dialog.
                Application.ThreadException += (sender, e) => { lock (uiErrors) uiErrors.Add(e.Exception); };
                created = new Control();
                created.CreateControl();
                IntPtr handle = created.Handle;
                // Keeps the pointer off the test windows, so no real move reaches them.
                Cursor.Position = new System.Drawing.Point(5000, 5000);
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            marshal = created;
        }

        /// <summary>
        /// Closes a main window as the end of the program would: its timers stop and its USB
        /// endpoints close, so nothing of it runs on in later tests.
        /// </summary>
        public static void Close(FormMain main)
        {
            Do(() =>
            {
                ((System.Windows.Forms.Timer)Get(main, "reportRateTimer")).Stop();
                ((System.Windows.Forms.Timer)Get(main.mouseWheel, "pictureTimer")).Stop();
                ((System.Windows.Forms.Timer)Get(main.application, "autoPairTimer")).Stop();
                main.application.StopPair();
                CloseEndPoints(Get<WindUSB.USBDeviceSet>(main, "usbDeviceSet"));
                main.application.formFactory.Hide();
                main.Close();
            });
            lock (uiErrors)
            {
                Exception[] errors = uiErrors.ToArray();
                uiErrors.Clear();
                Assert.Empty(errors);
            }
        }

        public static void CloseEndPoints(WindUSB.USBDeviceSet usbDeviceSet)
        {
            foreach (WindUSB.USBDevice device in usbDeviceSet.Devices)
            {
                foreach (WindUSB.USBEndPoint endPoint in device.EndPoints)
                {
                    endPoint.Close();
                }
            }
        }

        /// <summary>
        /// Replaces the stand-in's settings in one step, so it never reads them half written.
        /// </summary>
        public static void SetDongles(string settings)
        {
            string next = Dongles + ".next";
            File.WriteAllText(next, settings);
            if (File.Exists(Dongles))
            {
                File.Replace(next, Dongles, null);
            }
            else
            {
                File.Move(next, Dongles);
            }
        }

        /// <summary>
        /// Runs func on the UI thread and waits for it; a modal dialog it opens would block it,
        /// so that fails the test after 10 s instead of hanging the run.
        /// </summary>
        public static T Do<T>(Func<T> func)
        {
            if (!marshal.InvokeRequired)
            {
                return func();
            }
            IAsyncResult result = marshal.BeginInvoke(func);
            if (!result.AsyncWaitHandle.WaitOne(10000))
            {
                throw new TimeoutException("the UI thread did not finish the call");
            }
            return (T)marshal.EndInvoke(result);
        }

        public static void Do(Action action)
        {
            Do<object>(() => { action(); return null; });
        }

        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!Do(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits for an open, visible form of type T (the type's name for types this assembly
        /// cannot name).
        /// </summary>
        public static Form WaitForForm(string typeName)
        {
            Form found = null;
            WaitFor(() =>
            {
                found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == typeName && f.Visible);
                return found != null;
            });
            return found;
        }

        public static T WaitForForm<T>() where T : Form
        {
            return (T)WaitForForm(typeof(T).Name);
        }

        /// <summary>
        /// Waits for a message box, the program's own or the system's, and closes it with OK.
        /// Returns its text.
        /// </summary>
        public static string CloseMessage(string typeName)
        {
            Form box = WaitForForm(typeName);
            return Do(() =>
            {
                string text = box is AlteDor.MessagBox.FormMessageBox ? ((Label)Get(box, "label1")).Text : (string)Get(box, "msgbox_text");
                box.DialogResult = DialogResult.OK;
                return text;
            });
        }

        public static bool IsOpen(Form form)
        {
            return Do(() => Application.OpenForms.Cast<Form>().Contains(form) && form.Visible);
        }

        public static object Get(object target, string name)
        {
            return Field(target, name).GetValue(target);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object target, string button)
        {
            ((Button)Get(target, button)).PerformClick();
        }

        static FieldInfo Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }
    }
}
