using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeoEvent.Tests
{
  /// <summary>
  /// One UI thread for all tests, with its own message loop, as Application.Run gives a program.
  /// Tests hand work to it with Run and wait on their own thread.
  /// </summary>
  static class Ui
  {
    private static readonly Control _pump = Start();

    private static Control Start()
    {
      Control pump = null;
      var ready = new ManualResetEvent(false);
      var thread = new Thread(() =>
      {
        pump = new Control();
        pump.CreateControl();
        ready.Set();
        Application.Run();
      });
      thread.SetApartmentState(ApartmentState.STA);
      thread.IsBackground = true;
      thread.Start();
      ready.WaitOne();
      return pump;
    }

    public static T Run<T>(Func<T> func)
    {
      return (T)_pump.Invoke(func);
    }

    public static void Run(Action action)
    {
      _pump.Invoke(action);
    }

    /// <summary>Posts without waiting, for a call that opens a modal dialog.</summary>
    public static void Post(Action action)
    {
      _pump.BeginInvoke(action);
    }

    /// <summary>Waits until the condition, read on the UI thread, holds; false on time-out.</summary>
    public static bool WaitFor(Func<bool> condition, int timeoutMS = 10000)
    {
      DateTime end = DateTime.Now.AddMilliseconds(timeoutMS);
      while (DateTime.Now < end)
      {
        if (Run(condition))
          return true;
        Thread.Sleep(50);
      }
      return Run(condition);
    }

    /// <summary>
    /// Waits for the dialog, then acts on it until it is gone: a dialog that shows before its modal
    /// loop runs may let the first click or Close pass.
    /// </summary>
    public static void Act(string typeName, Action<Form> action)
    {
      Func<Form> dialog = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible);
      Assert.True(WaitFor(() => dialog() != null));
      Assert.True(WaitFor(() =>
      {
        Form shown = dialog();
        if (shown == null)
          return true;
        action(shown);
        return false;
      }));
    }

    /// <summary>A private member of a form: its controls and state.</summary>
    public static T Get<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>Calls a private handler of a form, as its control would.</summary>
    public static object Call(object owner, string name, params object[] args)
    {
      return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
    }
  }
}
