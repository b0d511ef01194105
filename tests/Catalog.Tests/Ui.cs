/*
 * Runs test bodies one at a time on a single background STA thread and lets them script replies to
 * modal windows. Run posts a body to that thread, resets the shared state and starts a 50 ms
 * WinForms timer. That timer keeps ticking inside a dialog's modal loop and matches each visible
 * modal form against the head of a queue filled by Answer and AnswerMessage. A failed answer, a
 * window left open for 20 seconds, or an answer never used all surface as exceptions from Run
 * after the body ends. Field, SetField and Call reach non-public members by reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs every test body on one UI thread, answers the modal windows the program opens, in the
/// order they were queued, and reaches the forms' private parts.
/// </summary>
internal static class Ui
{
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    private static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
    private static readonly List<string> messages = new List<string>();
    /// <summary>
    /// Forms already given an answer, so a form still open on later ticks is not answered twice.
    /// </summary>
    private static readonly HashSet<Form> answered = new HashSet<Form>();
    private static System.Windows.Forms.Timer timer;
    private static DateTime started;
    /// <summary>
    /// Description of the first form cancelled for timing out; Run reports it before any other
    /// failure.
    /// </summary>
    private static string leftOpen;
    private static Exception answerFailure;

    /// <summary>
    /// STA is required by WinForms. As a background thread it does not keep the test process alive.
    /// Its queue is consumed forever, so all bodies share one thread and the static state, which is
    /// why parallel tests are disabled.
    /// </summary>
    static Ui()
    {
        Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>The texts of the message boxes answered so far in this test.</summary>
    public static List<string> Messages => messages;

    public static void Run(Action body)
    {
        Exception failure = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                // Clears the previous test's leftovers; the timer itself is created once and
                // reused.
                answers.Clear();
                messages.Clear();
                started = DateTime.Now;
                leftOpen = null;
                answerFailure = null;
                Watch();
                // The exception is held, not rethrown, so open forms are still disposed and done
                // is always set; otherwise the waiting test thread would block forever.
                try { body(); } catch (Exception ex) { failure = ex; }
                // Copied to a list because Dispose removes forms from OpenForms during the loop.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast())) form.Dispose();
                done.Set();
            });
            done.Wait();
        }
        // Reported in this order: a timed-out window, then the first answer failure in preference
        // to the body's, then answers that were queued but never used.
        if (leftOpen != null)
            throw new Exception("A window was left open: " + leftOpen + "; messages: " + string.Join(" | ", messages) + "; " + (answerFailure ?? failure), answerFailure ?? failure);
        failure = answerFailure ?? failure;
        if (failure != null)
            throw new Exception(failure.Message, failure);
        if (answers.Count > 0)
            throw new Exception(answers.Count + " window(s) expected did not open.");
    }

    /// <summary>The next window of type T that opens gets act.</summary>
    public static void Answer<T>(Action<T> act) where T : Form
    {
        Enqueue(form => form is T, form => act((T)form));
    }

    /// <summary>The next message box is closed with the result; its text is kept in Messages.</summary>
    public static void AnswerMessage(DialogResult result)
    {
        Enqueue(form => form.GetType().Name == "MessageBoxForm", form =>
        {
            messages.Add((string)Field(form, "msgbox_text"));
            form.DialogResult = result;
        });
    }

    public static object Field(object target, string name)
    {
        return Find(target.GetType(), name).GetValue(target);
    }

    public static void SetField(object target, string name, object value)
    {
        Find(target.GetType(), name).SetValue(target, value);
    }

    /// <summary>Calls a method by name; of its overloads, the one whose parameters fit the arguments most exactly.</summary>
    public static object Call(object target, string name, params object[] args)
    {
        MethodInfo best = null;
        int bestScore = -1;
        foreach (MethodInfo method in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.Name != name || parameters.Length != args.Length) continue;
            // An exact type or null argument scores 1, an assignable but inexact one 0, and an
            // unassignable one -1, which never beats the starting -1. With Foo(object) and
            // Foo(string) and the argument "a", Foo(string) scores 1 against 0 and is invoked; on
            // a tie the first found is kept.
            int score = 0;
            for (int i = 0; i < args.Length && score >= 0; i++)
            {
                if (args[i] == null || parameters[i].ParameterType == args[i].GetType()) score++;
                else if (!parameters[i].ParameterType.IsInstanceOfType(args[i])) score = -1;
            }
            if (score > bestScore) { best = method; bestScore = score; }
        }
        if (best == null) throw new MissingMethodException(target.GetType().Name, name);
        return best.Invoke(target, args);
    }

    public static string TempFolder()
    {
        // A new GUID folder per call, so tests never share files; nothing here deletes it.
        string folder = Path.Combine(Path.GetTempPath(), "catalog-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form form in forms) yield return form;
    }

    /// <summary>
    /// Walks up the base types because GetField does not return private fields declared on a base
    /// class.
    /// </summary>
    private static FieldInfo Find(Type type, string name)
    {
        for (; type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null) return field;
        }
        throw new MissingFieldException(name);
    }

    private static void Enqueue(Func<Form, bool> match, Action<Form> act)
    {
        answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
    }

    /// <summary>
    /// Answers the open modal windows; one that nothing answers within 20 seconds is cancelled,
    /// and the test fails.
    /// </summary>
    private static void Watch()
    {
        if (timer != null) return;
        timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
            {
                if (!form.Visible || !form.Modal) continue;
                // Only the head of the queue is tried, so answers are used strictly in order; a
                // modal form that does not match it waits until the timeout.
                if (answers.Count > 0 && !answered.Contains(form) && answers.Peek().Key(form))
                {
                    // Run outside the tick, so the windows that the answer opens are answered too.
                    Action<Form> act = answers.Dequeue().Value;
                    answered.Add(form);
                    form.BeginInvoke((Action)(() =>
                    {
                        try { act(form); }
                        catch (Exception ex) { answerFailure = answerFailure ?? ex; form.DialogResult = DialogResult.Cancel; }
                    }));
                    // Resetting the clock gives each window 20 seconds from the last answer, not
                    // from the start of the test.
                    started = DateTime.Now;
                    return;
                }
                if (DateTime.Now - started > TimeSpan.FromSeconds(20))
                {
                    // Only the first timed-out window is recorded, with the text appended for a
                    // message box.
                    leftOpen = leftOpen ?? form.GetType().Name + " " + form.Text + " " + (form.GetType().Name == "MessageBoxForm" ? Field(form, "msgbox_text") : "");
                    // Cancelling ends the dialog's modal loop so the body can run on and Run can
                    // report the failure.
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
        };
        timer.Start();
    }
}
