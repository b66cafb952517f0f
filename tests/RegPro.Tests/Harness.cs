/*
 * Launches RegPro in a new AppDomain inside the test process and drives its windows from the test
 * thread. Harness.Run runs an optional setup method in the new domain, then starts the program's
 * entry point on its own STA thread. It then runs the test body in the same domain while the
 * program keeps running. Ui, used from that body, finds Form1 and its dialogs by polling
 * Application.OpenForms and reads private fields by reflection. It sends calls to the UI thread
 * with Invoke or BeginInvoke. A call that opens a modal is started with BeginInvoke, the modal is
 * answered with Modal or Message, and Finish then waits for the call and unwraps its exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RegPro.Tests
{
    /// <summary>
    /// RegPro.exe をその Main から新しい AppDomain で起動し、その中で試験本体を動かす。
    /// Application.StartupPath はプロセスの引数 0 から決まるので、それを試験用フォルダに向ける。
    /// </summary>
    public static class Harness
    {
        /// <summary>
        /// "__Internal" binds to a function exported by the Mono runtime already loaded in this
        /// process. This method replaces the arguments the process reports as its own.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>試験ごとの空のフォルダ（app: プログラムの起動フォルダ）</summary>
        public static string NewRoot()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every test gets a folder name
            // of its own.
            string root = Path.Combine(Path.GetTempPath(), "regpro-test-" + Guid.NewGuid().ToString("N"));
            // Only the app folder is created. Anything the program writes next to its startup path
            // lands in a folder that starts empty.
            Directory.CreateDirectory(Path.Combine(root, "app"));
            return root;
        }

        /// <summary>
        /// setup（起動前、任意）と body を、RegPro を起動した AppDomain の中で実行する。どちらも試験クラスの static メソッド名。
        /// </summary>
        public static void Run(string root, Type type, string setup, string body)
        {
            // レジストリ（HOME と MONO_REGISTRY_PATH）は試験プロセスで 1 つ（Makefile が空のフォルダを渡す）。
            // 試験ごとの setup が ClearRegistry で試験用のキーを空にする。
            mono_runtime_set_main_args(1, new[] { Path.Combine(root, "app", "RegPro.exe") });

            // The new domain gets the test domain's base directory, so RegPro.exe and this test
            // assembly both load from there. Only argument 0 points at root's app folder.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // The body's method name is part of the domain name, which makes a failing domain
            // easier to tell apart.
            AppDomain domain = AppDomain.CreateDomain("RegPro-" + body, null, new AppDomainSetup { ApplicationBase = baseDir });
            Thread main = null;
            try
            {
                // Setup runs in the new domain before the program starts, so the registry keys it
                // creates exist when the tree is first filled.
                if (setup != null) domain.DoCallBack(new Step(type, setup).Run);
                // ExecuteAssembly runs RegPro's Main on this thread and returns only when the
                // program's message loop ends.
                main = new Thread(() => domain.ExecuteAssembly(Path.Combine(baseDir, "RegPro.exe")));
                // Windows Forms needs an STA thread. The STAThread attribute on Main does not
                // apply to a thread started here.
                main.SetApartmentState(ApartmentState.STA);
                // As a background thread, a program that never closes cannot keep the test process
                // alive.
                main.IsBackground = true;
                main.Start();
                // The body runs on the current thread inside the domain, in parallel with the UI
                // thread. Ui's Invoke calls bridge the two threads.
                domain.DoCallBack(new Step(type, body).Run);
            }
            finally
            {
                // Errors while closing are swallowed, so an exception from setup or the body is
                // the one the test reports.
                try { domain.DoCallBack(Ui.Quit); } catch (Exception) { }
                // The wait is capped at 20 seconds, so a program that will not close still lets
                // the test end.
                if (main != null) main.Join(20000);
                try { AppDomain.Unload(domain); } catch (Exception) { }
            }
        }

        /// <summary>試験用のキー（HKEY_CURRENT_USER\Software\RegProTest）を空にする</summary>
        public static void ClearRegistry()
        {
            // false means no exception when the key is missing, so the first test's clear works on
            // an empty registry.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\RegProTest", false);
            Registry.CurrentUser.CreateSubKey(@"Software\RegProTest").Close();
        }

        /// <summary>AppDomain を渡る試験の手順。失敗は文字列にして持ち帰る。</summary>
        [Serializable]
        private class Step
        {
            private readonly string typeName, method;
            /// <summary>
            /// Only the assembly-qualified name and the method name are kept. Both are strings, so
            /// a Step can be serialized into the other domain, and the type is resolved again
            /// there.
            /// </summary>
            public Step(Type type, string method) { this.typeName = type.AssemblyQualifiedName; this.method = method; }
            public void Run()
            {
                try
                {
                    // The method must be static, take no parameters and may have any visibility,
                    // which is why the test methods can stay private.
                    Type.GetType(typeName).GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
                }
                catch (TargetInvocationException e)
                {
                    // The inner exception's full text, with its stack trace, plus a list of open
                    // forms travels back inside a plain Exception message.
                    throw new Exception(e.InnerException.ToString() + Ui.OpenFormsText());
                }
            }
        }
    }

    /// <summary>
    /// 起動した RegPro の画面を、人が操作するように動かす（AppDomain の中で使う）
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// This is the limit for every wait in WaitUntil, and so for every Form, Modal, Message and
        /// Finish call.
        /// </summary>
        private const int TimeoutMs = 20000;
        /// <summary>
        /// Together these flags let reflection reach private and static members of Form1 and of the
        /// dialogs.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>表示済みのメインウィンドウ</summary>
        public static Form1 Form
        {
            get
            {
                Form1 form = null;
                // Being in OpenForms is not enough. The private flgFormShown field must also be
                // true before the form is used. Each read of Form polls again.
                WaitUntil(() => (form = OpenForms().OfType<Form1>().FirstOrDefault()) != null && Field<bool>(form, "flgFormShown"), "Form1 の表示");
                return form;
            }
        }

        public static Form[] OpenForms()
        {
            // The UI thread can change OpenForms while the test thread reads it. The lock and the
            // array copy give a stable snapshot to enumerate.
            lock (Application.OpenForms) return Application.OpenForms.Cast<Form>().ToArray();
        }

        public static void WaitUntil(Func<bool> condition, string what)
        {
            // The condition is checked every 50 ms until the deadline. The timeout message lists
            // the open forms to show where the program stopped.
            DateTime end = DateTime.Now.AddMilliseconds(TimeoutMs);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException(what + " を待ちきれませんでした" + OpenFormsText());
                Thread.Sleep(50);
            }
        }

        public static string OpenFormsText()
        {
            string text = "";
            // This text only adds detail to another error, so a form closing while it is read must
            // not raise an exception of its own.
            try
            {
                foreach (Form f in OpenForms())
                {
                    text += "\n開いているフォーム: " + f.GetType().Name + " 「" + f.Text + "」" + MessageText(f);
                }
            }
            catch (Exception) { }
            return text;
        }

        /// <summary>UI スレッドで実行する</summary>
        public static T Do<T>(Func<T> func)
        {
            // Invoke blocks until func has run on Form1's UI thread and returns its result as
            // object, which is cast back to T.
            return (T)Form.Invoke(func);
        }

        public static void Do(Action action)
        {
            Form.Invoke(action);
        }

        public static T Field<T>(object target, string name)
        {
            Type type = target.GetType();
            while (type.GetField(name, Any) == null) type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(target);
        }

        /// <summary>Form1 のコントロールなどのフィールド</summary>
        public static T Get<T>(string name)
        {
            return Field<T>(Form, name);
        }

        /// <summary>Form1 のメソッドを UI スレッドで呼んで、終わるのを待つ（モーダルが開かないもの）</summary>
        public static object Call(string method, params object[] args)
        {
            // This waits for the call to end, so a method that opens a modal would wait until the
            // timeout, because nothing answers the modal.
            return Finish(Start(method, args));
        }

        /// <summary>Form1 のメソッドを UI スレッドで呼び始める（モーダルはその後 Modal や Message で答える）</summary>
        public static IAsyncResult Start(string method, params object[] args)
        {
            Form1 form = Form;
            // The method is matched by name and parameter count only. The first overload with that
            // count is the one called.
            MethodInfo m = typeof(Form1).GetMethods(Any).First(x => x.Name == method && x.GetParameters().Length == args.Length);
            // BeginInvoke queues the call on the UI thread and returns at once. This leaves the
            // test thread free to answer a modal that the method opens.
            return form.BeginInvoke(new Func<object>(() => m.Invoke(form, args)));
        }

        public static object Finish(IAsyncResult ar)
        {
            // Polling first turns a hung call into a TimeoutException that lists the open forms,
            // instead of blocking in EndInvoke forever.
            WaitUntil(() => ar.IsCompleted, "処理の終了");
            try
            {
                return Form.EndInvoke(ar);
            }
            catch (TargetInvocationException e)
            {
                // The reflection call wraps exceptions. Unwrapping makes an assertion or error
                // inside Form1 surface as its own exception.
                throw e.InnerException;
            }
        }

        /// <summary>T のモーダルフォームが開くのを待ち、UI スレッドで answer を実行する</summary>
        public static void Modal<T>(Action<T> answer) where T : Form
        {
            T dialog = null;
            // Only a visible T counts, so a dialog that is created but not yet shown is not
            // answered too early.
            WaitUntil(() => (dialog = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible)) != null, typeof(T).Name);
            // answer runs on the dialog's own UI thread, where its controls may be changed.
            dialog.Invoke(new Action(() => answer(dialog)));
        }

        /// <summary>開いたメッセージボックスの本文を返し、result のボタンで閉じる</summary>
        public static string Message(DialogResult result, IAsyncResult running = null)
        {
            Form box = null;
            WaitUntil(() =>
            {
                // The message box is found by its class name, MessageBoxForm, among the open
                // forms, because this code has no typed reference to it.
                box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                // If the running call has already ended without a box, Finish rethrows that call's
                // error if it had one. Otherwise the exception below says no box appeared.
                if (box == null && running != null && running.IsCompleted)
                {
                    Finish(running);
                    throw new Exception("メッセージボックスを出さずに終わりました");
                }
                return box != null;
            }, "メッセージボックス");
            // The result is the caption, a '|', then the body from the box's private msgbox_text
            // field.
            string text = box.Text + "|" + MessageText(box);
            // A button matches by its DialogResult or by its text without '&'. For example, "&Yes"
            // becomes "Yes", which equals DialogResult.Yes.ToString(). Null slots in the buttons
            // array are skipped.
            box.Invoke(new Action(() => Field<Button[]>(box, "buttons").First(b => b != null && (b.DialogResult == result || b.Text.Replace("&", "") == result.ToString())).PerformClick()));
            // This waits until the box is gone, so the next Message call cannot find the same box
            // again.
            WaitUntil(() => !OpenForms().Contains(box), "メッセージボックスが閉じること");
            return text;
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", Any);
            // A form without msgbox_text adds nothing, which is what OpenFormsText gets for
            // ordinary forms.
            return fi == null ? "" : (string)fi.GetValue(f);
        }

        /// <summary>全フォームを閉じてプログラムを終える</summary>
        public static void Quit()
        {
            // Reverse closes the most recently opened forms first, so dialogs close before the
            // main window. BeginInvoke keeps a blocked UI thread from hanging the test.
            foreach (Form f in OpenForms().Reverse())
            {
                try { f.BeginInvoke(new Action(f.Close)); } catch (Exception) { }
                Thread.Sleep(200);
            }
        }

        /// <summary>メニューやボタンをクリックし始める（split が真なら分割ボタンのボタン部分）</summary>
        public static IAsyncResult StartItem(string item, bool split = false)
        {
            // The item is one of Form1's fields, looked up by name on the test thread. Only the
            // click itself goes to the UI thread.
            ToolStripItem tsi = Get<ToolStripItem>(item);
            return Form.BeginInvoke(new Action(() =>
            {
                // PerformButtonClick clicks the button half of a split button instead of opening
                // its drop-down.
                if (split) ((ToolStripSplitButton)tsi).PerformButtonClick();
                else tsi.PerformClick();
            }));
        }

        /// <summary>メニューやボタンをクリックして、終わるのを待つ（モーダルが開かないもの）</summary>
        public static void Item(string item, bool split = false)
        {
            Finish(StartItem(item, split));
        }

        /// <summary>開いたファイルダイアログ（fileDialog）に path を入れて開く／保存する</summary>
        public static void FileDialog(string fileDialog, string path)
        {
            FileDialog fd = Get<FileDialog>(fileDialog);
            // The file dialog's window is found by the class name DialogForm, and it must be
            // visible before its fields are set.
            WaitUntil(() => OpenForms().Any(f => f.GetType().Name == "DialogForm" && f.Visible), "ファイルダイアログ");
            Do(() =>
            {
                // The file name box and the open/save button are private fields of the FileDialog
                // object. Both are changed on the UI thread.
                Field<ComboBox>(fd, "fileNameComboBox").Text = path;
                Field<Button>(fd, "openSaveButton").PerformClick();
            });
        }

        /// <summary>PATH の先頭に、終了コード 2 で終わるだけの name（reg や cmd）を置いて action を実行する</summary>
        public static void WithFailingTool(string name, Action action)
        {
            string dir = Path.Combine(Path.GetTempPath(), "regpro-fail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The script only exits with code 2, so any run of a tool by this name fails.
            File.WriteAllText(Path.Combine(dir, name), "#!/bin/sh\nexit 2\n");
            // The file must be executable before a shell can run it by name from PATH.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, name)).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ':' is the Unix PATH separator. Putting dir first makes tools started by name in
            // this process find the failing script first.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                action();
            }
            finally
            {
                // The old PATH comes back even when action throws, so later tests run with the
                // real tools.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>HKEY_CURRENT_USER の sub キーの name の値（なければ null）</summary>
        public static object Value(string sub, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sub))
            {
                // DoNotExpandEnvironmentNames returns an expandable string exactly as stored, for
                // example %HOME%\e, not its expansion.
                return key == null ? null : key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
            }
        }

        public static bool KeyExists(string sub)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sub))
            {
                return key != null;
            }
        }

        /// <summary>ツリーに path（"HKEY_CURRENT_USER\software\..."）のノードがあるか</summary>
        public static bool NodeExists(string path)
        {
            // Tree paths start at the root node, so "マイ コンピュータ\" is added in front of the registry
            // path.
            return Do(() => FindNode(Get<TreeView>("treeView1").Nodes, @"マイ コンピュータ\" + path) != null);
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string fullPath)
        {
            foreach (TreeNode node in nodes)
            {
                // Only the child whose FullPath is a prefix of fullPath followed by '\' is
                // searched. Nodes that are not loaded are not found.
                if (node.FullPath == fullPath) return node;
                if (fullPath.StartsWith(node.FullPath + @"\")) return FindNode(node.Nodes, fullPath);
            }
            return null;
        }

        /// <summary>ツリーの選択中のノードのパス</summary>
        public static string SelectedPath()
        {
            // This expects some node to be selected. With no selection, SelectedNode is null and
            // the call throws.
            return Do(() => Get<TreeView>("treeView1").SelectedNode.FullPath);
        }

        /// <summary>ツリーで path（"HKEY_CURRENT_USER\software\..."）のキーを選ぶ</summary>
        public static void Select(string path)
        {
            // FocusParticularKey must return true, so selecting a missing key fails the test at
            // this point.
            Assert.Equal(true, Call("FocusParticularKey", path, true));
        }

        /// <summary>リストビューの行（名前, 種類, データ）</summary>
        public static string[][] Rows()
        {
            // Each row holds its subitem texts in list order: name, type, then data.
            return Do(() => Get<ListView>("listView1").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
        }

        public static string[] Row(string name)
        {
            // The result is null when no row has this name, which the tests use to check that a
            // value is gone.
            return Rows().FirstOrDefault(r => r[0] == name);
        }
    }
}
