// Stand-in for the tool box of the third-party MetroFramework UI library, which NuGet does not
// serve here: categories of items shown as a tree; a click on an item selects it and raises Click.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroToolBoxItem
    {
        public string Name { get; set; }
        public object SelectValue { get; set; }
        public MetroToolBoxCategory Parent { get; set; }
    }

    public class MetroToolBoxCategory : MetroToolBoxItem
    {
        private bool isOpen;
        internal MetroToolBox Owner;

        public MetroToolBoxCategory()
        {
            Items = new MetroToolBoxItemCollection(this);
        }

        public int ImageIndex { get; set; }
        public MetroToolBoxItemCollection Items { get; private set; }

        public bool IsOpen
        {
            get { return isOpen; }
            set { isOpen = value; if (Owner != null) Owner.Rebuild(); }
        }

        internal void SetOpen(bool open)
        {
            isOpen = open;
        }
    }

    public class MetroToolBoxItemCollection : Collection<MetroToolBoxItem>
    {
        private readonly MetroToolBoxCategory category;

        internal MetroToolBoxItemCollection(MetroToolBoxCategory category)
        {
            this.category = category;
        }

        protected override void InsertItem(int index, MetroToolBoxItem item)
        {
            item.Parent = category;
            base.InsertItem(index, item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (category.Owner != null) category.Owner.Rebuild();
        }
    }

    public class MetroToolBoxCategoryCollection : Collection<MetroToolBoxCategory>
    {
        private readonly MetroToolBox owner;

        internal MetroToolBoxCategoryCollection(MetroToolBox owner)
        {
            this.owner = owner;
        }

        public MetroToolBoxCategory this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }

        protected override void InsertItem(int index, MetroToolBoxCategory item)
        {
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.Rebuild();
        }
    }

    public class MetroToolBox : TreeView
    {
        private bool clickFromItem;

        public MetroToolBox()
        {
            Categories = new MetroToolBoxCategoryCollection(this);
            HideSelection = false;
        }

        public MetroToolBoxCategoryCollection Categories { get; private set; }
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color CategoryBackColor { get; set; }

        public MetroToolBoxItem SelectedItem
        {
            get { return SelectedNode == null ? null : SelectedNode.Tag as MetroToolBoxItem; }
            set { SelectedNode = Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).FirstOrDefault(n => n.Tag == value); }
        }

        internal void Rebuild()
        {
            var selected = SelectedItem;
            BeginUpdate();
            Nodes.Clear();
            foreach (var category in Categories)
            {
                var node = new TreeNode(category.Name) { Tag = category, BackColor = CategoryBackColor };
                foreach (var item in category.Items)
                {
                    node.Nodes.Add(new TreeNode(item.Name) { Tag = item });
                }
                Nodes.Add(node);
                if (category.IsOpen) node.Expand();
            }
            EndUpdate();
            SelectedItem = selected;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            ((MetroToolBoxCategory)e.Node.Tag).SetOpen(true);
            base.OnAfterExpand(e);
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            ((MetroToolBoxCategory)e.Node.Tag).SetOpen(false);
            base.OnAfterCollapse(e);
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Node.Tag is MetroToolBoxCategory) return;
            SelectedNode = e.Node;
            clickFromItem = true;
            OnClick(e);
            clickFromItem = false;
        }

        protected override void OnClick(EventArgs e)
        {
            // Only a click on an item is the tool box's Click.
            if (clickFromItem) base.OnClick(e);
        }
    }
}
