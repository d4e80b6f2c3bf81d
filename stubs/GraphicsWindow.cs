// Stand-in for Microsoft Small Basic's library (SmallBasicLibrary.dll), which no registry serves:
// the graphics window, its buttons and its images, on Windows Forms and System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public static class GraphicsWindow
    {
        private static Form form;

        internal static bool IsOpen => form != null && !form.IsDisposed;

        // made and shown on first use; a program started again after it closed gets a new one
        internal static Form Form
        {
            get
            {
                if (!IsOpen)
                {
                    form = new Form { Text = "Graphics Window" };
                    form.Show();
                }
                return form;
            }
        }

        public static Primitive Width
        {
            set { Form.ClientSize = new Size((int)value.Number, Form.ClientSize.Height); }
        }

        public static Primitive Height
        {
            set { Form.ClientSize = new Size(Form.ClientSize.Width, (int)value.Number); }
        }

        public static void DrawImage(Primitive imageName, Primitive x, Primitive y)
        {
            var image = ImageList.Find(imageName);
            Form.Paint += (sender, e) => e.Graphics.DrawImage(image, (float)x.Number, (float)y.Number);
            Form.Invalidate();
        }

        public static void ShowMessage(Primitive text, Primitive title)
        {
            MessageBox.Show(text.ToString(), title.ToString());
        }
    }

    public static class Controls
    {
        private static int count;

        public static event SmallBasicCallback ButtonClicked;

        public static Primitive LastClickedButton { get; private set; }

        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            var button = new Button { Name = "Button" + ++count, Text = caption.ToString(), Location = new Point((int)left.Number, (int)top.Number) };
            // sized once to its caption: Mono measures an AutoSize button again when the program ends, and fails there
            button.Size = TextRenderer.MeasureText(button.Text, button.Font) + new Size(16, 8);
            button.Click += delegate
            {
                LastClickedButton = button.Name;
                ButtonClicked?.Invoke();
            };
            GraphicsWindow.Form.Controls.Add(button);
            return button.Name;
        }

        // an empty or unknown name removes nothing
        public static void Remove(Primitive controlName)
        {
            var control = GraphicsWindow.Form.Controls[controlName.ToString()];
            if (control != null)
            {
                GraphicsWindow.Form.Controls.Remove(control);
            }
        }

        internal static void Reset()
        {
            ButtonClicked = null;
        }
    }

    public static class ImageList
    {
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();
        private static int count;

        public static Primitive LoadImage(Primitive fileName)
        {
            var name = "ImageList" + ++count;
            images[name] = Find(fileName);
            return name;
        }

        public static Primitive GetWidthOfImage(Primitive imageName) => Find(imageName).Width;

        public static Primitive GetHeightOfImage(Primitive imageName) => Find(imageName).Height;

        // a name from LoadImage, or a path; a path missing here, such as D:\Small Basic\world.png, is looked up by its file name beside the exe
        internal static Image Find(Primitive imageName)
        {
            var key = imageName.ToString();
            if (!images.TryGetValue(key, out var image))
            {
                var path = File.Exists(key) ? key : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, key.Substring(key.LastIndexOfAny(new[] { '\\', '/' }) + 1));
                images[key] = image = Image.FromFile(path);
            }
            return image;
        }
    }
}
