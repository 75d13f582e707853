using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using PFSearch;
using Xunit;
using Settings = PlagiarismFinder.Properties.Settings;

// The windows share one UI thread and the static document list, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window as the program builds it, not shown, with its private parts at hand.
/// </summary>
internal sealed class MainWindow : IDisposable
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

    public readonly PlagiarismForm Form;

    /// <summary>
    /// The settings are restored into the window as its start does.
    /// </summary>
    public MainWindow()
    {
        Form = new PlagiarismForm();
        // The window's handlers marshal onto its controls, which needs their handles.
        CreateHandles(Form);
        Call("RestoreCheckMethod");
    }

    /// <summary>
    /// A window with a document for each text, pasted from the clipboard.
    /// </summary>
    public static MainWindow With(params string[] texts)
    {
        var window = new MainWindow();
        foreach (var text in texts)
        {
            Clipboard.SetText(text);
            window.Click("_addDocFromClipboard_Click");
        }
        return window;
    }

    private static void CreateHandles(Control control)
    {
        control.Handle.ToString();
        foreach (Control child in control.Controls)
        {
            CreateHandles(child);
        }
    }

    public static ObservableCollection<Document> Documents
    {
        get { return (ObservableCollection<Document>)typeof(PlagiarismForm).GetField("appDataList", Members).GetValue(null); }
    }

    public T Get<T>(string field)
    {
        return Private.Get<T>(Form, field);
    }

    public object Call(string method, params object[] args)
    {
        return Private.Call(Form, method, args);
    }

    public void Click(string handler)
    {
        Call(handler, null, EventArgs.Empty);
    }

    public void Select(int position)
    {
        Get<BindingSource>("_appBindingSource").Position = position;
    }

    /// <summary>
    /// Clicks Check, runs the given action and waits for the check to end; returns the message
    /// boxes it showed.
    /// </summary>
    public List<string> Check(Action whileChecking = null)
    {
        var worker = Get<BackgroundWorker>("_checkBackgroundWorker");
        var active = typeof(PlagiarismForm).GetField("isProcessActive", Members);
        return Dialogs.Answer(() =>
        {
            Click("_checkBtn_Click");
            whileChecking?.Invoke();
            Ui.WaitUntil(() => !worker.IsBusy && !(bool)active.GetValue(null));
        });
    }

    public void Dispose()
    {
        // The list is static: this window stops listening before it is emptied for the next test.
        Documents.CollectionChanged -= (NotifyCollectionChangedEventHandler)Delegate.CreateDelegate(typeof(NotifyCollectionChangedEventHandler), Form, "AppDataList_CollectionChanged");
        Documents.Clear();
        Form.Dispose();
    }
}

/// <summary>
/// The private fields and methods of a window, as its own handlers reach them.
/// </summary>
internal static class Private
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Members).GetValue(target);
    }

    public static object Call(object target, string method, params object[] args)
    {
        try
        {
            return target.GetType().GetMethod(method, Members).Invoke(target, args);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            throw;
        }
    }
}

internal static class Ui
{
    /// <summary>
    /// Runs the UI thread's messages until the condition holds.
    /// </summary>
    public static void WaitUntil(Func<bool> condition)
    {
        var end = DateTime.Now.AddSeconds(60);
        while (!condition())
        {
            if (DateTime.Now > end)
            {
                throw new TimeoutException();
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
    {
        foreach (Control child in parent.Controls)
        {
            var found = child as T;
            if (found != null && (match == null || match(found)))
            {
                return found;
            }
            found = Find(child, match);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}

/// <summary>
/// An HTTP server on this machine that answers every request with the given handler.
/// </summary>
internal sealed class LocalServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();

    public LocalServer(Action<HttpListenerContext> respond)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                var context = listener.GetContext();
                respond(context);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }

    public string Url { get; private set; }

    public void Dispose()
    {
        listener.Abort();
    }
}

/// <summary>
/// The pages of the index that the tests add, all under one address.
/// </summary>
internal static class Index
{
    public const string Site = "http://tests.example/";

    public static void Add(string page, string engine, string content)
    {
        Run("INSERT INTO pages (src, enginename, content) VALUES (@src, @engine, @content)",
            new NpgsqlParameter("src", Site + page), new NpgsqlParameter("engine", engine), new NpgsqlParameter("content", content));
    }

    public static void Clear()
    {
        Run("DELETE FROM pages WHERE src LIKE @site", new NpgsqlParameter("site", Site + "%"));
    }

    private static void Run(string sql, params NpgsqlParameter[] parameters)
    {
        using (var connection = new NpgsqlConnection(Settings.Default.IndexConnectionString))
        using (var command = new NpgsqlCommand(sql, connection))
        {
            connection.Open();
            command.Parameters.AddRange(parameters);
            command.ExecuteNonQuery();
        }
    }
}

/// <summary>
/// Answers the modal windows that an action opens: message boxes are closed and counted, other
/// windows go to the given answer.
/// </summary>
internal static class Dialogs
{
    public static List<string> Answer(Action action, Action<Form> answer = null)
    {
        var seen = new List<string>();
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(form.Text);
                    form.Close();
                }
                else if (form.Modal && answer != null)
                {
                    seen.Add(form.GetType().Name);
                    answer(form);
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
        return seen;
    }
}
