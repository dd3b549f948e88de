// Stand-in for the phone and Xamarin.Forms' Android platform: it loads the app, sets up the
// platform, lays the main page out at the display size, and shows a page by creating its content
// and its views' renderers, then reading the screen as text. It takes the user's taps as typed lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Gms.Ads;
using Syncfusion.SfNumericUpDown.XForms;
using Syncfusion.SfPicker.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Phone
{
    public static class Phone
    {
        private static readonly Dictionary<Element, IVisualElementRenderer> sRenderers = new Dictionary<Element, IVisualElementRenderer>();

        public static Context Context { get; private set; }

        /// <summary>
        /// Loads the app's assemblies, as the phone loads its package, and sets up the platform.
        /// </summary>
        public static void Start(Assembly app, string runtimePlatform = Device.Android)
        {
            Load(app.GetName(), new HashSet<string>());
            Device.PlatformServices = new PlatformServices(runtimePlatform);
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            sRenderers.Clear();
            Context = new Context();
        }

        /// <summary>
        /// Lays the main page out at the display size, sends start, and shows the current page.
        /// </summary>
        public static IReadOnlyList<string> Run(Application app)
        {
            app.MainPage.Layout(new Rectangle(Point.Zero, Device.Info.ScaledScreenSize));
            app.SendStart();
            return Show(app.MainPage);
        }

        /// <summary>
        /// Shows the tab of the given title, as a tap on it does, and reads the screen.
        /// </summary>
        public static IReadOnlyList<string> ShowTab(Shell shell, string title)
        {
            foreach (ShellItem item in shell.Items)
            {
                foreach (ShellSection section in item.Items)
                {
                    if (section.Title == title)
                    {
                        item.CurrentItem = section;
                        shell.CurrentItem = item;
                        return Show(shell);
                    }
                }
            }

            throw new ArgumentException($"No tab titled '{title}'.");
        }

        /// <summary>
        /// Acts on the shown page from one typed line, as the tap does on the phone, and reads the
        /// screen: tab TITLE, set NAME NUMBER, tap TEXT, pick ITEM or menu TITLE.
        /// </summary>
        public static IReadOnlyList<string> Act(Shell shell, string line)
        {
            string action = line.Split(' ')[0];
            string argument = line.Substring(action.Length).Trim();
            Page page = shell.CurrentPage;
            switch (action)
            {
                case "tab":
                    return ShowTab(shell, argument);
                case "set":
                    string[] entry = argument.Split(' ');
                    Find<SfNumericUpDown>(page, entry[0]).Value = double.Parse(entry.Last(), CultureInfo.InvariantCulture);
                    break;
                case "tap":
                    Button(page, argument).SendClicked();
                    break;
                case "pick":
                    SfPicker picker = View<SfPicker>(page, _ => true, "picker");
                    picker.SelectedItem = picker.ItemsSource.Cast<object>().FirstOrDefault(item => item.ToString() == argument)
                        ?? throw new ArgumentException($"No item '{argument}' in the picker.");
                    break;
                case "menu":
                    SelectMenuItem(shell, argument);
                    break;
                default:
                    throw new ArgumentException($"No action '{action}'.");
            }

            return Show(shell);
        }

        /// <summary>
        /// Selects the shell's menu item of the given title, as a tap in the flyout does.
        /// </summary>
        public static void SelectMenuItem(Shell shell, string title)
        {
            var controller = (IShellController)shell;
            controller.OnFlyoutItemSelected(controller.GenerateFlyoutGrouping().SelectMany(group => group).OfType<BaseShellItem>()
                .FirstOrDefault(item => item.Title == title) ?? throw new ArgumentException($"No menu item '{title}'."));
        }

        /// <summary>
        /// The page's view of the given x:Name.
        /// </summary>
        public static T Find<T>(Page page, string name) where T : Element =>
            page.FindByName(name) as T ?? throw new ArgumentException($"No {typeof(T).Name} named '{name}' on {page.Title}.");

        /// <summary>
        /// The page's button of the given text; an empty text finds a button with none.
        /// </summary>
        public static Button Button(Page page, string text) =>
            View<Button>(page, button => (button.Text ?? string.Empty) == text, $"button '{text}'");

        /// <summary>
        /// The page's one view of the type that matches.
        /// </summary>
        public static T View<T>(Page page, Func<T, bool> match, string what) where T : Element =>
            Descendants(page).OfType<T>().SingleOrDefault(match) ?? throw new ArgumentException($"No {what} on {page.Title}.");

        private static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => Enumerable.Prepend(Descendants(child), child));

        /// <summary>
        /// Reads the page, or the shell's current page, as text: its title, then each view's text or
        /// value, one a line; a list gives a line a row.
        /// </summary>
        public static IReadOnlyList<string> Show(Page page)
        {
            if (page is Shell shell)
            {
                ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
                page = shell.CurrentPage;
            }

            var lines = new List<string> { page.Title };
            Read(page, lines);
            return lines;
        }

        /// <summary>
        /// The renderer that the platform made for the element, if any.
        /// </summary>
        public static IVisualElementRenderer GetRenderer(Element element) =>
            sRenderers.TryGetValue(element, out IVisualElementRenderer renderer) ? renderer : null;

        private static void Read(Element element, List<string> lines)
        {
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    lines.Add(label.Text);
                    break;
                case Button button:
                    lines.Add(button.Text);
                    break;
                case SfNumericUpDown numeric:
                    lines.Add(Convert.ToString(numeric.Value, CultureInfo.InvariantCulture));
                    break;
                case SfPicker picker:
                    lines.AddRange(picker.ItemsSource.Cast<object>().Select(item => (Equals(item, picker.SelectedItem) ? "* " : "  ") + item));
                    break;
                case ListView list:
                    foreach (Cell cell in ((ITemplatedItemsView<Cell>)list).TemplatedItems)
                    {
                        var row = new List<string>();
                        Read(cell, row);
                        lines.Add(string.Join(" ", row));
                    }

                    return;
                case VisualElement view when !sRenderers.ContainsKey(view):
                    IVisualElementRenderer renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(view, Context);
                    if (renderer != null)
                    {
                        sRenderers[view] = renderer;
                        renderer.SetElement(view);
                    }

                    break;
            }

            if (GetRenderer(element)?.View is AdView ad)
            {
                lines.Add($"Banner {ad.AdUnitId}");
            }

            foreach (Element child in ((IElementController)element).LogicalChildren)
            {
                Read(child, lines);
            }
        }

        private static void Load(AssemblyName name, HashSet<string> loaded)
        {
            if (loaded.Add(name.Name))
            {
                foreach (AssemblyName reference in Assembly.Load(name).GetReferencedAssemblies())
                {
                    Load(reference, loaded);
                }
            }
        }
    }
}
