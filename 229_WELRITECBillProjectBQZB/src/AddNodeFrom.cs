/*
 * Collects a name and inserts one row into obe_construct_project through AccessHelper, either
 * beside the selected node or as its child, then calls LoadCall to refresh the tree and closes the
 * form. The constructor parses a semicolon-separated "parentId;kind;id" string and enables the two
 * add buttons by kind and id. Each button sets IsChild just before calling AddNode, which reads it
 * to choose the new node's parent and kind.
 */
using System;
using System.Windows.Forms;
using WELRITEC.Bill.HB.DBUtility;
using System.Data.OleDb;

namespace WELRITEC.BillProject.BQZB
{
    public partial class AddNodeFrom : Form
    {
        private string AddValue;

        public DelegateHelper.LoadTreeView LoadCall;


        /// <summary>
        /// 判断是否为子节点
        /// </summary>
        public bool IsChild = false;


        private string[] valueArry;

        private string parenId;

        private string nodeKind;

        private string Id;

        private string nodeName;

        /// <summary>
        /// 添加节点窗体类
        /// </summary>
        public AddNodeFrom(string value, DelegateHelper.LoadTreeView loadCall)
        {
            InitializeComponent();
            this.AddValue = value;
            this.LoadCall = loadCall;
            // For example "P1;02;X9" gives parenId "P1", kind "02" and Id "X9"; any further parts
            // are ignored.
            valueArry = AddValue.Split(';');

            if (valueArry.Length < 3)
            {
                MessageBox.Show("参数错误，关闭此窗口重新添加！");
                // After this early return the fields stay null, so an insert would bind DBNull for
                // parent and kind.
                return;
            }

            parenId = valueArry[0];
            nodeKind = valueArry[1];
            Id = valueArry[2];

            //如果是第三节点不能添加子节点
            if (nodeKind == "03" || Id == "")
            {
                // Kind "03" is the deepest level here, and an empty Id leaves no node to hang a
                // child under.
                addChild.Enabled = false;
            }
            //如果是顶级节点可以添加子节点
            if (nodeKind == "01" && Id != "")
            {
                // A kind "01" node with an Id can only take children here.
                this.Add.Enabled = false;
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            IsChild = false;
            AddNode();
        }

        //加节点
        private void AddNode()
        {
            nodeName = NameTex.Text;

            if (nodeName.Equals(""))
            {
                MessageBox.Show("名称不能为空！");
                return;
            }

            string sql = "";

            //添加子节点
            int kind;
            if (IsChild == true)
            {
                // Child kind is the parent kind plus one, zero-padded, so "01" becomes "02"; a
                // non-numeric kind makes Convert.ToInt32 throw.
                kind = Convert.ToInt32(nodeKind) + 1;
                nodeKind = kind.ToString("D2"); 
                // The selected node becomes the new node's parent.
                parenId = Id;
            }

            // OleDb binds the ? placeholders by position, not by parameter name, so the array
            // order must match the column order.
            sql = "INSERT INTO obe_construct_project (CONSTRUCT_PROJECT_ID,PROJECT_NAME,PARENT_ID,SUPPLIER_ID,KIND,TOTAL,SHITI_TOTAL,CUOSHI_TOTAL,QTXM_TOTAL,GFEE,SAFE_FEE,SHUIJIN_TOTAL,SHEBEIFEI_TOTAL) " +
                              "VALUES(?,?,?,'01',?,0,0,0,0,0,0,0,0)";

            OleDbParameter[] parameters = new OleDbParameter[]
            {
                new OleDbParameter("@CONSTRUCT_PROJECT_ID", Guid.NewGuid().ToString("N")),
                new OleDbParameter("@PROJECT_NAME", nodeName),
                new OleDbParameter("@PARENT_ID", (object)parenId ?? DBNull.Value),
                new OleDbParameter("@KIND", (object)nodeKind ?? DBNull.Value)
            };

            int res = AccessHelper.ExecuteNonQuery(sql, parameters);

            if (res > 0)
            {
                MessageBox.Show("添加成功！");
            }

            //添加时刷新树
            this.LoadCall();
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //添加子节点
        private void addChild_Click(object sender, EventArgs e)
        {
            IsChild = true;
            AddNode();  //调用添加方法
        }
    }
}
