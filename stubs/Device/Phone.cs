// Stand-in for the phone that hosts the app: no Xamarin.Forms platform runs on this machine, so this
// program does the host's part and no more. It boots Forms with its own platform services, runs App
// on one UI thread, prints the visible page as text after each input and takes one input line at a
// time:
//   N         taps control N (button, toolbar item, list row, switch, tab, dialog button)
//   N text    types text into entry or editor N, picks item text in picker N, sets date picker N
//             (yyyy-MM-dd) or time picker N (HH:mm)
//   menu      opens the menu        back   presses back        refresh   pulls the visible list
//   quit      (or the end of input) sends sleep, which saves the properties, and exits
// Application.Properties are kept in the JSON file named by TELNEVO_STORE (default
// telnevo-store.json in the current folder). No styling, no layout, no pictures loaded.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TelneVo.Phone
{
    public class Phone : IPlatformServices, IDeserializer, ISystemResourcesProvider
    {
        public static void Main() => Run(Console.In, Console.Out);

        /// <summary>
        /// Starts App on the calling thread, which becomes the UI thread, and runs it on the input.
        /// </summary>
        public static void Run(TextReader input, TextWriter output)
        {
            var phone = new Phone(output);
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(phone.ui);
            Xamarin.Forms.Device.PlatformServices = phone;
            DependencyService.RegisterSingleton<IDeserializer>(phone);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(phone);
            // On a device, DisplayAlert and DisplayActionSheet open native dialogs. Here they only
            // store a pending Dialog, which an input line answers. An alert's answer is true only
            // for its accept button.
            MessagingCenter.Subscribe<Page, AlertArguments>(phone, Page.AlertSignalName, (page, args) =>
                phone.dialog = new Dialog(args.Title, args.Message,
                    new[] { args.Accept, args.Cancel }.Where(button => button != null).ToArray(),
                    button => args.SetResult(button == args.Accept)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(phone, Page.ActionSheetSignalName, (page, args) =>
                phone.dialog = new Dialog(args.Title, null,
                    args.Buttons.Concat(new[] { args.Destruction, args.Cancel }).Where(button => button != null).ToArray(),
                    args.SetResult));
            try
            {
                var app = new App();
                app.SendStart();
                app.MainPage.IsPlatformEnabled = true;
                app.MainPage.SendAppearing();
                phone.Pump();
                string line;
                while ((line = input.ReadLine()) != null && line.Trim() != "quit")
                {
                    output.WriteLine("> " + line);
                    phone.Do(line.Trim());
                    phone.Pump();
                }
                app.SendSleep();
                phone.Pump(false);
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(phone, Page.AlertSignalName);
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(phone, Page.ActionSheetSignalName);
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        class Dialog
        {
            public string Title, Message;
            public string[] Buttons;
            public Action<string> Answer;

            public Dialog(string title, string message, string[] buttons, Action<string> answer)
            {
                Title = title;
                Message = message;
                Buttons = buttons;
                Answer = answer;
            }
        }

        class Row
        {
            public ListView List;
            public object Item;
        }

        /// <summary>
        /// The UI loop: work posted to the UI thread, and the count of the app's async void
        /// handlers still running.
        /// </summary>
        class UiContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
            public int Operations;

            public override void Post(SendOrPostCallback d, object state) => Queue.Add(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref Operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref Operations);
            public override SynchronizationContext CreateCopy() => this;
        }

        readonly TextWriter output;
        readonly string store = Environment.GetEnvironmentVariable("TELNEVO_STORE") ?? "telnevo-store.json";
        readonly Thread uiThread = Thread.CurrentThread;
        readonly UiContext ui = new UiContext();
        Dialog dialog;
        Page shown;
        List<object> controls = new List<object>();

        Phone(TextWriter output)
        {
            this.output = output;
        }

        /// <summary>
        /// Runs the UI loop until the app's async work is done or waits on a dialog, keeping the
        /// visible page's lifecycle up to date, then prints the screen.
        /// </summary>
        void Pump(bool print = true)
        {
            while (true)
            {
                while (ui.Queue.TryTake(out var work))
                {
                    work();
                }
                UpdateShown();
                if (ui.Queue.Count == 0 && (ui.Operations == 0 || dialog != null))
                {
                    break;
                }
                if (ui.Queue.TryTake(out var next, TimeSpan.FromSeconds(30)))
                {
                    next();
                }
                else
                {
                    output.WriteLine("(the app is still busy)");
                    break;
                }
            }
            if (print)
            {
                Print();
            }
        }

        static MasterDetailPage Root => (MasterDetailPage)Application.Current.MainPage;

        /// <summary>
        /// The page on screen: the top of the modal stack, else the menu while it is open, else the
        /// current page of the detail, down to a tabbed page's current tab.
        /// </summary>
        static Page Visible()
        {
            Page page = Root.Navigation.ModalStack.LastOrDefault()
                ?? (Root.IsPresented ? Root.Master : Root.Detail);
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            return page;
        }

        void UpdateShown()
        {
            var page = Visible();
            if (page != shown)
            {
                shown?.SendDisappearing();
                shown = page;
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }

        void Print()
        {
            controls = new List<object>();
            var lines = new List<string>();
            if (dialog != null)
            {
                lines.Add("** " + dialog.Title + " **");
                Add(lines, dialog.Message);
                lines.AddRange(dialog.Buttons.Select(button => Number(button) + "(" + button + ")"));
            }
            else
            {
                var tabs = shown.Parent as TabbedPage;
                lines.Add("== " + (tabs ?? shown).Title + " ==");
                lines.AddRange(shown.ToolbarItems.Select(item => Number(item) + "[" + item.Text + "]"));
                if (tabs != null)
                {
                    lines.Add(string.Join("  ", tabs.Children.Select(tab => Number(tab) + (tab == shown ? "*" + tab.Title + "*" : tab.Title))));
                }
                Show(shown, lines);
            }
            output.WriteLine(new string('-', 40));
            foreach (var line in lines)
            {
                output.WriteLine(line);
            }
            output.Flush();
        }

        string Number(object control)
        {
            controls.Add(control);
            return "[" + controls.Count + "] ";
        }

        static void Add(List<string> lines, string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                lines.Add(text.Replace("\n", " "));
            }
        }

        void Show(Element element, List<string> lines)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            switch (element)
            {
                case Label label:
                    Add(lines, label.Text);
                    break;
                case InputView input:
                    var text = (input as Entry)?.IsPassword == true ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    lines.Add(Number(input) + (input.Placeholder == null ? "" : input.Placeholder + ": ") + text);
                    break;
                case Button button:
                    lines.Add(Number(button) + "(" + button.Text + ")");
                    break;
                case Switch toggle:
                    lines.Add(Number(toggle) + "switch " + (toggle.IsToggled ? "on" : "off"));
                    break;
                case Picker picker:
                    var choice = picker.SelectedIndex < 0 ? "none" : picker.Items[picker.SelectedIndex];
                    lines.Add(Number(picker) + picker.Title + ": " + string.Join(" / ", picker.Items) + " (choice: " + choice + ")");
                    break;
                case DatePicker date:
                    lines.Add(Number(date) + "date " + date.Date.ToString("yyyy-MM-dd"));
                    break;
                case TimePicker time:
                    lines.Add(Number(time) + "time " + time.Time.ToString("hh\\:mm"));
                    break;
                case Image image:
                    var source = image.Source as FileImageSource;
                    Add(lines, source == null ? image.Source?.ToString() : "image " + source.File);
                    break;
                case ListView list:
                    Show(list, lines);
                    break;
                default:
                    foreach (var child in ((IElementController)element).LogicalChildren)
                    {
                        Show(child, lines);
                    }
                    break;
            }
        }

        void Show(ListView list, List<string> lines)
        {
            foreach (var entry in list.ItemsSource ?? new object[0])
            {
                if (list.IsGroupingEnabled)
                {
                    lines.Add("# " + Cell(list.GroupHeaderTemplate, entry));
                    foreach (var item in (IEnumerable)entry)
                    {
                        lines.Add(Number(new Row { List = list, Item = item }) + Cell(list.ItemTemplate, item));
                    }
                }
                else
                {
                    lines.Add(Number(new Row { List = list, Item = entry }) + Cell(list.ItemTemplate, entry));
                }
            }
        }

        /// <summary>
        /// One list row or group header, made from the list's own template bound to its item.
        /// </summary>
        string Cell(DataTemplate template, object item)
        {
            var cell = (Cell)template.CreateContent();
            cell.BindingContext = item;
            var parts = new List<string>();
            if (cell is TextCell textCell)
            {
                Add(parts, textCell.Text);
                Add(parts, textCell.Detail);
            }
            else
            {
                Show(((ViewCell)cell).View, parts);
            }
            return string.Join(" | ", parts);
        }

        void Do(string line)
        {
            var words = line.Split(new[] { ' ' }, 2);
            int.TryParse(words[0], out var number);
            var control = number >= 1 && number <= controls.Count ? controls[number - 1] : null;
            if (dialog != null)
            {
                var answer = control as string ?? (line == "back" ? dialog.Buttons.Last() : null);
                if (answer != null)
                {
                    var asked = dialog;
                    dialog = null;
                    asked.Answer(answer);
                }
                return;
            }
            switch (line)
            {
                case "menu":
                    Root.IsPresented = true;
                    return;
                case "back":
                    Back();
                    return;
                case "refresh":
                    Find<ListView>(shown)?.BeginRefresh();
                    return;
            }
            if (words.Length == 1)
            {
                Tap(control);
            }
            else
            {
                Type(control, words[1]);
            }
        }

        void Back()
        {
            if (Root.IsPresented)
            {
                Root.IsPresented = false;
            }
            else if (!shown.SendBackButtonPressed() && Root.Detail.Navigation.NavigationStack.Count > 1)
            {
                Root.Detail.Navigation.PopAsync();
            }
        }

        static void Tap(object control)
        {
            switch (control)
            {
                case Button button:
                    ((IButtonController)button).SendClicked();
                    break;
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    break;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case Page tab:
                    ((TabbedPage)tab.Parent).CurrentPage = tab;
                    break;
                case Row row:
                    row.List.SelectedItem = row.Item;
                    break;
            }
        }

        static void Type(object control, string text)
        {
            switch (control)
            {
                case InputView input:
                    input.Text = text;
                    break;
                case Picker picker:
                    picker.SelectedIndex = picker.Items.IndexOf(text);
                    break;
                case DatePicker date when DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day):
                    date.Date = day;
                    break;
                case TimePicker time when TimeSpan.TryParseExact(text, "hh\\:mm", CultureInfo.InvariantCulture, out var hour):
                    time.Time = hour;
                    break;
            }
        }

        static T Find<T>(Element element) where T : Element
        {
            return element as T ?? ((IElementController)element).LogicalChildren.Select(Find<T>).FirstOrDefault(found => found != null);
        }

        // IPlatformServices: the members Forms calls here.
        public bool IsInvokeRequired => Thread.CurrentThread != uiThread;
        /// <summary>
        /// The theme is fixed to Light in this stub, whereas a device reports the theme the user
        /// has set.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        /// <summary>
        /// Device.RuntimePlatform always reads Android here, whatever machine runs it, so platform
        /// checks in the app take their Android branch.
        /// </summary>
        public string RuntimePlatform => Xamarin.Forms.Device.Android;
        public void BeginInvokeOnMainThread(Action action) => ui.Post(state => action(), null);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Every named font size is 14 here, where a platform gives a size that depends on the
        /// NamedSize and the device.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        /// <summary>
        /// Device.OpenUri only writes the URI after "ouvre: " instead of handing it to the system
        /// to open. The tests look for that line.
        /// </summary>
        public void OpenUriAction(Uri uri) => output.WriteLine("ouvre: " + uri.AbsoluteUri);
        /// <summary>
        /// Views are never measured: each native size request gives a zero size.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        /// <summary>
        /// Tickers, hashing, stream loading, isolated storage, timers and quitting all throw
        /// NotSupportedException here. So an app call to Device.StartTimer fails instead of
        /// scheduling its callback.
        /// </summary>
        public Ticker CreateTicker() => throw new NotSupportedException();
        public string GetHash(string input) => throw new NotSupportedException();
        public string GetMD5Hash(string input) => throw new NotSupportedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
        public void QuitApplication() => throw new NotSupportedException();

        // IDeserializer: Application.Properties in the store file.
        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            // Properties are read from a JSON file instead of the platform's storage. With no
            // file, null is returned. Values come back as Json.NET builds them for object, such as
            // long for whole numbers or JObject for objects, rather than as the types that were
            // saved.
            var properties = File.Exists(store) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(store)) : null;
            return Task.FromResult<IDictionary<string, object>>(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            File.WriteAllText(store, JsonConvert.SerializeObject(properties));
            return Task.CompletedTask;
        }

        // ISystemResourcesProvider
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
