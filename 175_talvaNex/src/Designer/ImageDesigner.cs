// 与 047_BaseNurseReport/src/Designer/ImageDesigner.cs 相同: 同一报表引擎在 Base.Nurse.Report (047) 中的版本, 此处名称空间为 talvaNex.
using System;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.ComponentModel;
using talvaNex.Component;
using talvaNex.UI;
using System.IO;

namespace talvaNex.Designer
{
    /// <summary>
    /// Image的Designer类.
    /// </summary>
    internal class ImageDesigner : jalmeDorShpaeDesigner
    {
        /// <summary>
        /// 当前控件.
        /// </summary>
        private Image fImage = null;
        /// <summary>
        /// 构造函数.
        /// </summary>
        public ImageDesigner()
        {
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="component">设计的组件.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
            // System.Drawing is not imported, so Image here is the designed component, not
            // System.Drawing.Image.
            if (component is Image)
            {
                fImage = (Image)component;
            }
        }

        /// <summary>
        /// 动词集合.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection coll = new DesignerVerbCollection();
                // The two verbs carry distinct command IDs so the menu service can tell them
                // apart. Index 0, the load verb, is what DoDefaultAction invokes.
                DesignerVerb loadImage = new DesignerVerb(Language.GetString("Menu.LoadImage"), LoadImage, new CommandID(new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1), 0));
                DesignerVerb clearImage = new DesignerVerb(Language.GetString("Menu.ClearImage"), ClearImage, new CommandID(new Guid(1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 2), 1));
                coll.Add(loadImage);
                coll.Add(clearImage);
                return coll;
            }
        }
        /// <summary>
        /// 默认动作.
        /// </summary>
        public override void DoDefaultAction()
        {
            IMenuCommandService mcs = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
            mcs.GlobalInvoke(Verbs[0].CommandID);
        }
        /// <summary>
        /// 加载图象.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void LoadImage(object sender, EventArgs e)
        {
            if (fImage != null)
            {
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                // One filter entry covers every listed picture format.
                dialog.Filter = "Picture File(*.bmp,*.gif,*.jpg,*.jpeg,*.png,*.ico,*.wmf,*.emf)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.wmf;*.emf";
                dialog.Multiselect = false;
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // FileShare.ReadWrite lets the file open even while another process has it
                    // open for writing.
                    using (FileStream fs = System.IO.File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        BinaryReader br = new BinaryReader(fs);
                        // The whole file is read in one call and stored as Base64 text, which
                        // grows by a third: a 3000-byte file becomes 4000 characters.
                        fImage.ImageStream = Convert.ToBase64String(br.ReadBytes((int)fs.Length));
                    }
                }

            }
        }
        /// <summary>
        /// 清除图象.
        /// </summary>
        /// <param name="sender">发送者.</param>
        /// <param name="e">参数.</param>
        private void ClearImage(object sender, EventArgs e)
        {
            if (fImage != null)
            {
                // Clearing goes through PrintImage and then repaints the element.
                fImage.PrintImage = null;
                fImage.Invalidate();
            }
        }
    }
}
