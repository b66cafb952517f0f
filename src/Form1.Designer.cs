namespace RegPro
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.listView1 = new System.Windows.Forms.ListView();
            this.panel_under = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_検索_キー = new System.Windows.Forms.TabPage();
            this.tabPage_検索_名前 = new System.Windows.Forms.TabPage();
            this.tabPage_検索_データ = new System.Windows.Forms.TabPage();
            this.tabPage_差分検出 = new System.Windows.Forms.TabPage();
            this.dgv_検索_キー = new System.Windows.Forms.DataGridView();
            this.dgv_検索_名前 = new System.Windows.Forms.DataGridView();
            this.dgv_検索_データ = new System.Windows.Forms.DataGridView();
            this.dgv_差分検出 = new System.Windows.Forms.DataGridView();
            this.key1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.key2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.key3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.icon4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.key4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pre_data4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.new_data4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorker3 = new System.ComponentModel.BackgroundWorker();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_インポート = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_エクスポート = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.regProの終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_修正 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_新規 = new System.Windows.Forms.ToolStripMenuItem();
            this.キーKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_文字列値 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_バイナリ値 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_DWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_QWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.複数行文字列値MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.展開可能な文字列eToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_名前の変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_キー名のコピー = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_検索 = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_ステータスバー = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_ウィンドウ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_最新の情報に更新 = new System.Windows.Forms.ToolStripMenuItem();
            this.お気に入りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_お気に入りに追加 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_セーブポイント作成 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_差分検出 = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_復元 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_RegProヘルプ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ms_バージョン情報 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsButton_戻る = new System.Windows.Forms.ToolStripSplitButton();
            this.tsButton_進む = new System.Windows.Forms.ToolStripSplitButton();
            this.tsButton_上へ = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButton_新規 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_バイナリ値 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_QWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButton_削除 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButton_検索 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsButton_セーブポイント作成 = new System.Windows.Forms.ToolStripButton();
            this.tsButton_差分検出 = new System.Windows.Forms.ToolStripButton();
            this.tsButton_復元 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.tsCombo_キー = new System.Windows.Forms.ToolStripComboBox();
            this.tsButton_移動 = new System.Windows.Forms.ToolStripButton();
            this.tss_キー名 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cms1_tsmi_新規 = new System.Windows.Forms.ToolStripMenuItem();
            this.キーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文字列値ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms1_tsmi_新規_バイナリー値 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms1_tsmi_新規_DWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms1_tsmi_新規_QWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.複数行文字列値ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.展開可能な文字列値ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.cms2_tsmi_修正 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.cms2_tsmi_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms2_tsmi_名前の変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_展開する = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_新規 = new System.Windows.Forms.ToolStripMenuItem();
            this.キーToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.文字列値ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_新規_バイナリ値 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_新規_DWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_新規_QWORD値 = new System.Windows.Forms.ToolStripMenuItem();
            this.複数行文字列値ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.展開可能な文字列値ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.cms3_tsmi_検索 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.cms3_tsmi_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_名前の変更 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.cms3_tsmi_エクスポート = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_セーブポイント作成 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.cms3_tsmi_キー名のコピー = new System.Windows.Forms.ToolStripMenuItem();
            this.cms3_tsmi_お気に入りに追加 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms4_tsmi_参照先を修正 = new System.Windows.Forms.ToolStripMenuItem();
            this.cms4_tsmi_削除 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.cms4_tsmi_フォルダを追加 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_キー)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_名前)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_データ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_差分検出)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel_under.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_検索_キー.SuspendLayout();
            this.tabPage_検索_名前.SuspendLayout();
            this.tabPage_検索_データ.SuspendLayout();
            this.tabPage_差分検出.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ファイルToolStripMenuItem,
                this.編集ToolStripMenuItem,
                this.表示ToolStripMenuItem,
                this.お気に入りToolStripMenuItem,
                this.ツールToolStripMenuItem,
                this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Text = "ファイル(&F)";
            this.ファイルToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ファイルToolStripMenuItem_DropDownOpening);
            // 
            // ms_インポート
            // 
            this.ms_インポート.Name = "ms_インポート";
            this.ms_インポート.Text = "インポート(&I)...";
            this.ms_インポート.Click += new System.EventHandler(this.ms_インポート_Click);
            // 
            // ms_エクスポート
            // 
            this.ms_エクスポート.Name = "ms_エクスポート";
            this.ms_エクスポート.Text = "エクスポート(&E)...";
            this.ms_エクスポート.Click += new System.EventHandler(this.ms_エクスポート_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // regProの終了ToolStripMenuItem
            // 
            this.regProの終了ToolStripMenuItem.Name = "regProの終了ToolStripMenuItem";
            this.regProの終了ToolStripMenuItem.Text = "RegProの終了(&X)";
            this.regProの終了ToolStripMenuItem.Click += new System.EventHandler(this.regProの終了ToolStripMenuItem_Click);
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_インポート,
                this.ms_エクスポート,
                this.toolStripSeparator1,
                this.regProの終了ToolStripMenuItem});
            // 
            // 編集ToolStripMenuItem
            // 
            this.編集ToolStripMenuItem.Name = "編集ToolStripMenuItem";
            this.編集ToolStripMenuItem.Text = "編集(&E)";
            this.編集ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.編集ToolStripMenuItem_DropDownOpening);
            // 
            // ms_修正
            // 
            this.ms_修正.Name = "ms_修正";
            this.ms_修正.Text = "修正(&M)";
            this.ms_修正.Click += new System.EventHandler(this.修正ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // ms_新規
            // 
            this.ms_新規.Name = "ms_新規";
            this.ms_新規.Text = "新規(&N)";
            // 
            // キーKToolStripMenuItem
            // 
            this.キーKToolStripMenuItem.Name = "キーKToolStripMenuItem";
            this.キーKToolStripMenuItem.Text = "キー(&K)";
            this.キーKToolStripMenuItem.Click += new System.EventHandler(this.キーKToolStripMenuItem_Click);
            // 
            // ms_文字列値
            // 
            this.ms_文字列値.Name = "ms_文字列値";
            this.ms_文字列値.Text = "文字列値(&S)";
            this.ms_文字列値.Click += new System.EventHandler(this.文字列値ToolStripMenuItem2_Click);
            // 
            // ms_バイナリ値
            // 
            this.ms_バイナリ値.Name = "ms_バイナリ値";
            this.ms_バイナリ値.Text = "バイナリ値(&B)";
            this.ms_バイナリ値.Click += new System.EventHandler(this.ms_バイナリ値_Click);
            // 
            // ms_DWORD値
            // 
            this.ms_DWORD値.Name = "ms_DWORD値";
            this.ms_DWORD値.Text = "DWORD (32 ビット) 値(&D)";
            this.ms_DWORD値.Click += new System.EventHandler(this.ms_DWORD値_Click);
            // 
            // ms_QWORD値
            // 
            this.ms_QWORD値.Name = "ms_QWORD値";
            this.ms_QWORD値.Text = "QWORD (64 ビット) 値(&Q)";
            this.ms_QWORD値.Click += new System.EventHandler(this.ms_QWORD値_Click);
            // 
            // 複数行文字列値MToolStripMenuItem
            // 
            this.複数行文字列値MToolStripMenuItem.Name = "複数行文字列値MToolStripMenuItem";
            this.複数行文字列値MToolStripMenuItem.Text = "複数行文字列値(&M)";
            this.複数行文字列値MToolStripMenuItem.Click += new System.EventHandler(this.複数行文字列値MToolStripMenuItem_Click);
            // 
            // 展開可能な文字列eToolStripMenuItem
            // 
            this.展開可能な文字列eToolStripMenuItem.Name = "展開可能な文字列eToolStripMenuItem";
            this.展開可能な文字列eToolStripMenuItem.Text = "展開可能な文字列値(&E)";
            this.展開可能な文字列eToolStripMenuItem.Click += new System.EventHandler(this.展開可能な文字列eToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.ms_新規.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.キーKToolStripMenuItem,
                this.toolStripSeparator3,
                this.ms_文字列値,
                this.ms_バイナリ値,
                this.ms_DWORD値,
                this.ms_QWORD値,
                this.複数行文字列値MToolStripMenuItem,
                this.展開可能な文字列eToolStripMenuItem});
            // 
            // ms_削除
            // 
            this.ms_削除.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.ms_削除.Name = "ms_削除";
            this.ms_削除.Text = "削除(&D)";
            this.ms_削除.Click += new System.EventHandler(this.削除ToolStripMenuItem2_Click);
            // 
            // ms_名前の変更
            // 
            this.ms_名前の変更.Name = "ms_名前の変更";
            this.ms_名前の変更.Text = "名前の変更(&R)";
            this.ms_名前の変更.Click += new System.EventHandler(this.名前の変更ToolStripMenuItem2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // ms_キー名のコピー
            // 
            this.ms_キー名のコピー.Name = "ms_キー名のコピー";
            this.ms_キー名のコピー.Text = "キー名のコピー(&C)";
            this.ms_キー名のコピー.Click += new System.EventHandler(this.ms_キー名のコピー_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // ms_検索
            // 
            this.ms_検索.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.ms_検索.Name = "ms_検索";
            this.ms_検索.Text = "検索(&F)...";
            this.ms_検索.Click += new System.EventHandler(this.ms_検索_Click);
            this.編集ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_修正,
                this.toolStripSeparator2,
                this.ms_新規,
                this.ms_削除,
                this.ms_名前の変更,
                this.toolStripSeparator4,
                this.ms_キー名のコピー,
                this.toolStripSeparator5,
                this.ms_検索});
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Text = "表示(&V)";
            this.表示ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.表示ToolStripMenuItem_DropDownOpening);
            // 
            // ms_ステータスバー
            // 
            this.ms_ステータスバー.Checked = true;
            this.ms_ステータスバー.CheckOnClick = true;
            this.ms_ステータスバー.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ms_ステータスバー.Name = "ms_ステータスバー";
            this.ms_ステータスバー.Text = "ステータスバー(&B)";
            this.ms_ステータスバー.CheckStateChanged += new System.EventHandler(this.ms_ステータスバー_CheckStateChanged);
            // 
            // ms_ウィンドウ
            // 
            this.ms_ウィンドウ.Checked = true;
            this.ms_ウィンドウ.CheckOnClick = true;
            this.ms_ウィンドウ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ms_ウィンドウ.Name = "ms_ウィンドウ";
            this.ms_ウィンドウ.Text = "ウィンドウ(&W)";
            this.ms_ウィンドウ.CheckedChanged += new System.EventHandler(this.tsmi_ウィンドウ_CheckedChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // ms_最新の情報に更新
            // 
            this.ms_最新の情報に更新.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.ms_最新の情報に更新.Name = "ms_最新の情報に更新";
            this.ms_最新の情報に更新.Text = "最新の情報に更新(&E)";
            this.ms_最新の情報に更新.Click += new System.EventHandler(this.ms_最新の情報に更新_Click);
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_ステータスバー,
                this.ms_ウィンドウ,
                this.toolStripSeparator6,
                this.ms_最新の情報に更新});
            // 
            // お気に入りToolStripMenuItem
            // 
            this.お気に入りToolStripMenuItem.Name = "お気に入りToolStripMenuItem";
            this.お気に入りToolStripMenuItem.Text = "お気に入り(&A)";
            this.お気に入りToolStripMenuItem.DropDownOpening += new System.EventHandler(this.お気に入りToolStripMenuItem_DropDownOpening);
            // 
            // ms_お気に入りに追加
            // 
            this.ms_お気に入りに追加.Name = "ms_お気に入りに追加";
            this.ms_お気に入りに追加.Text = "お気に入りに追加(&A)...";
            this.ms_お気に入りに追加.Click += new System.EventHandler(this.ms_お気に入りに追加_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.お気に入りToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_お気に入りに追加,
                this.toolStripSeparator17});
            // 
            // ツールToolStripMenuItem
            // 
            this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
            this.ツールToolStripMenuItem.Text = "ツール(&T)";
            this.ツールToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ツールToolStripMenuItem_DropDownOpening);
            // 
            // ms_セーブポイント作成
            // 
            this.ms_セーブポイント作成.Name = "ms_セーブポイント作成";
            this.ms_セーブポイント作成.Text = "セーブポイント作成(&S)";
            this.ms_セーブポイント作成.Click += new System.EventHandler(this.ms_セーブポイント作成_Click);
            // 
            // ms_差分検出
            // 
            this.ms_差分検出.Name = "ms_差分検出";
            this.ms_差分検出.Text = "差分検出(&D)...";
            this.ms_差分検出.Click += new System.EventHandler(this.ms_差分検出_Click);
            // 
            // ms_復元
            // 
            this.ms_復元.Name = "ms_復元";
            this.ms_復元.Text = "復元(&R)...";
            this.ms_復元.Click += new System.EventHandler(this.ms_復元_Click);
            this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_セーブポイント作成,
                this.ms_差分検出,
                this.ms_復元});
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            this.ヘルプToolStripMenuItem.DropDownOpening += new System.EventHandler(this.ヘルプToolStripMenuItem_DropDownOpening);
            // 
            // ms_RegProヘルプ
            // 
            this.ms_RegProヘルプ.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.ms_RegProヘルプ.Name = "ms_RegProヘルプ";
            this.ms_RegProヘルプ.Text = "RegPro ヘルプ(&H)";
            this.ms_RegProヘルプ.Click += new System.EventHandler(this.ms_RegProヘルプ_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // ms_バージョン情報
            // 
            this.ms_バージョン情報.Name = "ms_バージョン情報";
            this.ms_バージョン情報.Text = "バージョン情報(&A)";
            this.ms_バージョン情報.Click += new System.EventHandler(this.ms_バージョン情報_Click);
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ms_RegProヘルプ,
                this.toolStripSeparator7,
                this.ms_バージョン情報});
            // 
            // tsButton_戻る
            // 
            this.tsButton_戻る.Name = "tsButton_戻る";
            this.tsButton_戻る.Text = "戻る";
            this.tsButton_戻る.ButtonClick += new System.EventHandler(this.tsButton_戻る_ButtonClick);
            // 
            // tsButton_進む
            // 
            this.tsButton_進む.Name = "tsButton_進む";
            this.tsButton_進む.Text = "進む";
            this.tsButton_進む.ButtonClick += new System.EventHandler(this.tsButton_進む_ButtonClick);
            // 
            // tsButton_上へ
            // 
            this.tsButton_上へ.Name = "tsButton_上へ";
            this.tsButton_上へ.Text = "上へ";
            this.tsButton_上へ.Click += new System.EventHandler(this.tsButton_上へ_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tsButton_新規
            // 
            this.tsButton_新規.Name = "tsButton_新規";
            this.tsButton_新規.Text = "新規";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "キー(&K)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "文字列値(&S)";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // tsmi_バイナリ値
            // 
            this.tsmi_バイナリ値.Name = "tsmi_バイナリ値";
            this.tsmi_バイナリ値.Text = "バイナリ値(&B)";
            this.tsmi_バイナリ値.Click += new System.EventHandler(this.tsmi_バイナリ値_Click);
            // 
            // tsmi_DWORD値
            // 
            this.tsmi_DWORD値.Name = "tsmi_DWORD値";
            this.tsmi_DWORD値.Text = "DWORD (32 ビット) 値(&D)";
            this.tsmi_DWORD値.Click += new System.EventHandler(this.tsmi_DWORD値_Click);
            // 
            // tsmi_QWORD値
            // 
            this.tsmi_QWORD値.Name = "tsmi_QWORD値";
            this.tsmi_QWORD値.Text = "QWORD (64 ビット) 値(&Q)";
            this.tsmi_QWORD値.Click += new System.EventHandler(this.tsmi_QWORD値_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "複数行文字列値(&M)";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "展開可能な文字列値(&E)";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.tsButton_新規.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripMenuItem2,
                this.toolStripSeparator9,
                this.toolStripMenuItem3,
                this.tsmi_バイナリ値,
                this.tsmi_DWORD値,
                this.tsmi_QWORD値,
                this.toolStripMenuItem7,
                this.toolStripMenuItem8});
            // 
            // tsButton_削除
            // 
            this.tsButton_削除.Name = "tsButton_削除";
            this.tsButton_削除.Text = "削除";
            this.tsButton_削除.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // tsButton_検索
            // 
            this.tsButton_検索.Name = "tsButton_検索";
            this.tsButton_検索.Text = "検索";
            this.tsButton_検索.Click += new System.EventHandler(this.tsButton_検索_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // tsButton_セーブポイント作成
            // 
            this.tsButton_セーブポイント作成.Name = "tsButton_セーブポイント作成";
            this.tsButton_セーブポイント作成.Text = "セーブポイント作成";
            this.tsButton_セーブポイント作成.Click += new System.EventHandler(this.tsButton_セーブポイント作成_Click);
            // 
            // tsButton_差分検出
            // 
            this.tsButton_差分検出.Name = "tsButton_差分検出";
            this.tsButton_差分検出.Text = "差分検出";
            this.tsButton_差分検出.Click += new System.EventHandler(this.tsButton_差分検出_Click);
            // 
            // tsButton_復元
            // 
            this.tsButton_復元.Name = "tsButton_復元";
            this.tsButton_復元.Text = "復元";
            this.tsButton_復元.Click += new System.EventHandler(this.tsButton_復元_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Visible = false;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Text = "debug";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            // 
            // tsCombo_キー
            // 
            this.tsCombo_キー.Size = new System.Drawing.Size(600, 23);
            this.tsCombo_キー.Name = "tsCombo_キー";
            this.tsCombo_キー.Text = "";
            this.tsCombo_キー.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsCombo_キー_KeyDown);
            // 
            // tsButton_移動
            // 
            this.tsButton_移動.Name = "tsButton_移動";
            this.tsButton_移動.Text = "移動";
            this.tsButton_移動.Click += new System.EventHandler(this.tsButton_移動_Click);
            // 
            // tss_キー名
            // 
            this.tss_キー名.Spring = true;
            this.tss_キー名.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tss_キー名.Name = "tss_キー名";
            this.tss_キー名.Text = "";
            // 
            // cms1_tsmi_新規
            // 
            this.cms1_tsmi_新規.Name = "cms1_tsmi_新規";
            this.cms1_tsmi_新規.Text = "新規(&N)";
            // 
            // キーToolStripMenuItem
            // 
            this.キーToolStripMenuItem.Name = "キーToolStripMenuItem";
            this.キーToolStripMenuItem.Text = "キー(&K)";
            this.キーToolStripMenuItem.Click += new System.EventHandler(this.キーToolStripMenuItem_Click);
            // 
            // 文字列値ToolStripMenuItem
            // 
            this.文字列値ToolStripMenuItem.Name = "文字列値ToolStripMenuItem";
            this.文字列値ToolStripMenuItem.Text = "文字列値(&S)";
            this.文字列値ToolStripMenuItem.Click += new System.EventHandler(this.文字列値ToolStripMenuItem_Click);
            // 
            // cms1_tsmi_新規_バイナリー値
            // 
            this.cms1_tsmi_新規_バイナリー値.Name = "cms1_tsmi_新規_バイナリー値";
            this.cms1_tsmi_新規_バイナリー値.Text = "バイナリ値(&B)";
            this.cms1_tsmi_新規_バイナリー値.Click += new System.EventHandler(this.cms1_tsmi_新規_バイナリー値_Click);
            // 
            // cms1_tsmi_新規_DWORD値
            // 
            this.cms1_tsmi_新規_DWORD値.Name = "cms1_tsmi_新規_DWORD値";
            this.cms1_tsmi_新規_DWORD値.Text = "DWORD (32 ビット) 値(&D)";
            this.cms1_tsmi_新規_DWORD値.Click += new System.EventHandler(this.cms1_tsmi_新規_DWORD値_Click);
            // 
            // cms1_tsmi_新規_QWORD値
            // 
            this.cms1_tsmi_新規_QWORD値.Name = "cms1_tsmi_新規_QWORD値";
            this.cms1_tsmi_新規_QWORD値.Text = "QWORD (64 ビット) 値(&Q)";
            this.cms1_tsmi_新規_QWORD値.Click += new System.EventHandler(this.cms1_tsmi_新規_QWORD値_Click);
            // 
            // 複数行文字列値ToolStripMenuItem
            // 
            this.複数行文字列値ToolStripMenuItem.Name = "複数行文字列値ToolStripMenuItem";
            this.複数行文字列値ToolStripMenuItem.Text = "複数行文字列値(&M)";
            this.複数行文字列値ToolStripMenuItem.Click += new System.EventHandler(this.複数行文字列値ToolStripMenuItem_Click);
            // 
            // 展開可能な文字列値ToolStripMenuItem
            // 
            this.展開可能な文字列値ToolStripMenuItem.Name = "展開可能な文字列値ToolStripMenuItem";
            this.展開可能な文字列値ToolStripMenuItem.Text = "展開可能な文字列値(&E)";
            this.展開可能な文字列値ToolStripMenuItem.Click += new System.EventHandler(this.展開可能な文字列値ToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.cms1_tsmi_新規.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.キーToolStripMenuItem,
                this.toolStripSeparator12,
                this.文字列値ToolStripMenuItem,
                this.cms1_tsmi_新規_バイナリー値,
                this.cms1_tsmi_新規_DWORD値,
                this.cms1_tsmi_新規_QWORD値,
                this.複数行文字列値ToolStripMenuItem,
                this.展開可能な文字列値ToolStripMenuItem});
            // 
            // cms2_tsmi_修正
            // 
            this.cms2_tsmi_修正.Name = "cms2_tsmi_修正";
            this.cms2_tsmi_修正.Text = "修正(&M)";
            this.cms2_tsmi_修正.Click += new System.EventHandler(this.値の修正ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            // 
            // cms2_tsmi_削除
            // 
            this.cms2_tsmi_削除.Name = "cms2_tsmi_削除";
            this.cms2_tsmi_削除.Text = "削除(&D)";
            this.cms2_tsmi_削除.Click += new System.EventHandler(this.cms2_tsmi_削除_Click);
            // 
            // cms2_tsmi_名前の変更
            // 
            this.cms2_tsmi_名前の変更.Name = "cms2_tsmi_名前の変更";
            this.cms2_tsmi_名前の変更.Text = "名前の変更(&R)";
            this.cms2_tsmi_名前の変更.Click += new System.EventHandler(this.名前の変更ToolStripMenuItem_Click);
            // 
            // cms3_tsmi_展開する
            // 
            this.cms3_tsmi_展開する.Name = "cms3_tsmi_展開する";
            this.cms3_tsmi_展開する.Text = "展開する(&E)";
            this.cms3_tsmi_展開する.Click += new System.EventHandler(this.展開するToolStripMenuItem_Click);
            // 
            // cms3_tsmi_新規
            // 
            this.cms3_tsmi_新規.Name = "cms3_tsmi_新規";
            this.cms3_tsmi_新規.Text = "新規(&N)";
            // 
            // キーToolStripMenuItem1
            // 
            this.キーToolStripMenuItem1.Name = "キーToolStripMenuItem1";
            this.キーToolStripMenuItem1.Text = "キー(&K)";
            this.キーToolStripMenuItem1.Click += new System.EventHandler(this.キーToolStripMenuItem1_Click);
            // 
            // 文字列値ToolStripMenuItem1
            // 
            this.文字列値ToolStripMenuItem1.Name = "文字列値ToolStripMenuItem1";
            this.文字列値ToolStripMenuItem1.Text = "文字列値(&S)";
            this.文字列値ToolStripMenuItem1.Click += new System.EventHandler(this.文字列値ToolStripMenuItem1_Click);
            // 
            // cms3_tsmi_新規_バイナリ値
            // 
            this.cms3_tsmi_新規_バイナリ値.Name = "cms3_tsmi_新規_バイナリ値";
            this.cms3_tsmi_新規_バイナリ値.Text = "バイナリ値(&B)";
            this.cms3_tsmi_新規_バイナリ値.Click += new System.EventHandler(this.cms3_tsmi_新規_バイナリ値_Click);
            // 
            // cms3_tsmi_新規_DWORD値
            // 
            this.cms3_tsmi_新規_DWORD値.Name = "cms3_tsmi_新規_DWORD値";
            this.cms3_tsmi_新規_DWORD値.Text = "DWORD (32 ビット) 値(&D)";
            this.cms3_tsmi_新規_DWORD値.Click += new System.EventHandler(this.cms3_tsmi_新規_DWORD値_Click);
            // 
            // cms3_tsmi_新規_QWORD値
            // 
            this.cms3_tsmi_新規_QWORD値.Name = "cms3_tsmi_新規_QWORD値";
            this.cms3_tsmi_新規_QWORD値.Text = "QWORD (64 ビット) 値(&Q)";
            this.cms3_tsmi_新規_QWORD値.Click += new System.EventHandler(this.cms3_tsmi_新規_QWORD値_Click);
            // 
            // 複数行文字列値ToolStripMenuItem1
            // 
            this.複数行文字列値ToolStripMenuItem1.Name = "複数行文字列値ToolStripMenuItem1";
            this.複数行文字列値ToolStripMenuItem1.Text = "複数行文字列値(&M)";
            this.複数行文字列値ToolStripMenuItem1.Click += new System.EventHandler(this.複数行文字列値ToolStripMenuItem1_Click);
            // 
            // 展開可能な文字列値ToolStripMenuItem1
            // 
            this.展開可能な文字列値ToolStripMenuItem1.Name = "展開可能な文字列値ToolStripMenuItem1";
            this.展開可能な文字列値ToolStripMenuItem1.Text = "展開可能な文字列値(&E)";
            this.展開可能な文字列値ToolStripMenuItem1.Click += new System.EventHandler(this.展開可能な文字列値ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.cms3_tsmi_新規.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.キーToolStripMenuItem1,
                this.toolStripSeparator14,
                this.文字列値ToolStripMenuItem1,
                this.cms3_tsmi_新規_バイナリ値,
                this.cms3_tsmi_新規_DWORD値,
                this.cms3_tsmi_新規_QWORD値,
                this.複数行文字列値ToolStripMenuItem1,
                this.展開可能な文字列値ToolStripMenuItem1});
            // 
            // cms3_tsmi_検索
            // 
            this.cms3_tsmi_検索.Name = "cms3_tsmi_検索";
            this.cms3_tsmi_検索.Text = "検索(&F)...";
            this.cms3_tsmi_検索.Click += new System.EventHandler(this.cms3_tsmi_検索_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            // 
            // cms3_tsmi_削除
            // 
            this.cms3_tsmi_削除.Name = "cms3_tsmi_削除";
            this.cms3_tsmi_削除.Text = "削除(&D)";
            this.cms3_tsmi_削除.Click += new System.EventHandler(this.削除ToolStripMenuItem1_Click);
            // 
            // cms3_tsmi_名前の変更
            // 
            this.cms3_tsmi_名前の変更.Name = "cms3_tsmi_名前の変更";
            this.cms3_tsmi_名前の変更.Text = "名前の変更(&R)";
            this.cms3_tsmi_名前の変更.Click += new System.EventHandler(this.名前の変更ToolStripMenuItem1_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            // 
            // cms3_tsmi_エクスポート
            // 
            this.cms3_tsmi_エクスポート.Name = "cms3_tsmi_エクスポート";
            this.cms3_tsmi_エクスポート.Text = "エクスポート(&E)...";
            this.cms3_tsmi_エクスポート.Click += new System.EventHandler(this.cms3_tsmi_エクスポート_Click);
            // 
            // cms3_tsmi_セーブポイント作成
            // 
            this.cms3_tsmi_セーブポイント作成.Name = "cms3_tsmi_セーブポイント作成";
            this.cms3_tsmi_セーブポイント作成.Text = "セーブポイント作成(&S)";
            this.cms3_tsmi_セーブポイント作成.Click += new System.EventHandler(this.cms3_tsmi_セーブポイント作成_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            // 
            // cms3_tsmi_キー名のコピー
            // 
            this.cms3_tsmi_キー名のコピー.Name = "cms3_tsmi_キー名のコピー";
            this.cms3_tsmi_キー名のコピー.Text = "キー名のコピー(&C)";
            this.cms3_tsmi_キー名のコピー.Click += new System.EventHandler(this.cms3_tsmi_キー名のコピー_Click);
            // 
            // cms3_tsmi_お気に入りに追加
            // 
            this.cms3_tsmi_お気に入りに追加.Name = "cms3_tsmi_お気に入りに追加";
            this.cms3_tsmi_お気に入りに追加.Text = "お気に入りに追加(&A)...";
            this.cms3_tsmi_お気に入りに追加.Click += new System.EventHandler(this.cms3_tsmi_お気に入りに追加_Click);
            // 
            // cms4_tsmi_参照先を修正
            // 
            this.cms4_tsmi_参照先を修正.Name = "cms4_tsmi_参照先を修正";
            this.cms4_tsmi_参照先を修正.Text = "参照先を修正(&M)...";
            this.cms4_tsmi_参照先を修正.Click += new System.EventHandler(this.cms4_tsmi_参照先を修正_Click);
            // 
            // cms4_tsmi_削除
            // 
            this.cms4_tsmi_削除.Name = "cms4_tsmi_削除";
            this.cms4_tsmi_削除.Text = "削除(&D)";
            this.cms4_tsmi_削除.Click += new System.EventHandler(this.cms4_tsmi_削除_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            // 
            // cms4_tsmi_フォルダを追加
            // 
            this.cms4_tsmi_フォルダを追加.Name = "cms4_tsmi_フォルダを追加";
            this.cms4_tsmi_フォルダを追加.Text = "フォルダを追加(&F)...";
            this.cms4_tsmi_フォルダを追加.Click += new System.EventHandler(this.cms4_tsmi_フォルダを追加_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsButton_戻る,
                this.tsButton_進む,
                this.tsButton_上へ,
                this.toolStripSeparator8,
                this.tsButton_新規,
                this.tsButton_削除,
                this.toolStripSeparator10,
                this.tsButton_検索,
                this.toolStripSeparator11,
                this.tsButton_セーブポイント作成,
                this.tsButton_差分検出,
                this.tsButton_復元,
                this.toolStripButton11});
            this.toolStrip2.Location = new System.Drawing.Point(0, 24);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(784, 25);
            this.toolStrip2.TabIndex = 1;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsCombo_キー,
                this.tsButton_移動});
            this.toolStrip3.Location = new System.Drawing.Point(0, 49);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(784, 25);
            this.toolStrip3.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tss_キー名});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.statusStrip1_ItemClicked);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 74);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listView1);
            this.splitContainer1.Size = new System.Drawing.Size(784, 440);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(260, 440);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(520, 440);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_BeforeLabelEdit);
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView1_AfterLabelEdit);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // panel_under
            // 
            this.panel_under.Controls.Add(this.tabControl1);
            this.panel_under.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_under.Location = new System.Drawing.Point(0, 514);
            this.panel_under.Name = "panel_under";
            this.panel_under.Size = new System.Drawing.Size(784, 25);
            this.panel_under.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_検索_キー);
            this.tabControl1.Controls.Add(this.tabPage_検索_名前);
            this.tabControl1.Controls.Add(this.tabPage_検索_データ);
            this.tabControl1.Controls.Add(this.tabPage_差分検出);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 25);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_検索_キー
            // 
            this.tabPage_検索_キー.Controls.Add(this.dgv_検索_キー);
            this.tabPage_検索_キー.Location = new System.Drawing.Point(4, 22);
            this.tabPage_検索_キー.Name = "tabPage_検索_キー";
            this.tabPage_検索_キー.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_検索_キー.Size = new System.Drawing.Size(776, 156);
            this.tabPage_検索_キー.TabIndex = 0;
            this.tabPage_検索_キー.Text = "検索結果（キー）";
            this.tabPage_検索_キー.UseVisualStyleBackColor = true;
            // 
            // tabPage_検索_名前
            // 
            this.tabPage_検索_名前.Controls.Add(this.dgv_検索_名前);
            this.tabPage_検索_名前.Location = new System.Drawing.Point(4, 22);
            this.tabPage_検索_名前.Name = "tabPage_検索_名前";
            this.tabPage_検索_名前.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_検索_名前.Size = new System.Drawing.Size(776, 156);
            this.tabPage_検索_名前.TabIndex = 0;
            this.tabPage_検索_名前.Text = "検索結果（名前）";
            this.tabPage_検索_名前.UseVisualStyleBackColor = true;
            // 
            // tabPage_検索_データ
            // 
            this.tabPage_検索_データ.Controls.Add(this.dgv_検索_データ);
            this.tabPage_検索_データ.Location = new System.Drawing.Point(4, 22);
            this.tabPage_検索_データ.Name = "tabPage_検索_データ";
            this.tabPage_検索_データ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_検索_データ.Size = new System.Drawing.Size(776, 156);
            this.tabPage_検索_データ.TabIndex = 0;
            this.tabPage_検索_データ.Text = "検索結果（データ）";
            this.tabPage_検索_データ.UseVisualStyleBackColor = true;
            // 
            // tabPage_差分検出
            // 
            this.tabPage_差分検出.Controls.Add(this.dgv_差分検出);
            this.tabPage_差分検出.Location = new System.Drawing.Point(4, 22);
            this.tabPage_差分検出.Name = "tabPage_差分検出";
            this.tabPage_差分検出.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_差分検出.Size = new System.Drawing.Size(776, 156);
            this.tabPage_差分検出.TabIndex = 0;
            this.tabPage_差分検出.Text = "差分検出結果";
            this.tabPage_差分検出.UseVisualStyleBackColor = true;
            // 
            // dgv_検索_キー
            // 
            this.dgv_検索_キー.AllowUserToAddRows = false;
            this.dgv_検索_キー.AllowUserToDeleteRows = false;
            this.dgv_検索_キー.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_検索_キー.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_検索_キー.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_検索_キー.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.key1});
            this.dgv_検索_キー.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_検索_キー.Location = new System.Drawing.Point(3, 3);
            this.dgv_検索_キー.MultiSelect = false;
            this.dgv_検索_キー.Name = "dgv_検索_キー";
            this.dgv_検索_キー.ReadOnly = true;
            this.dgv_検索_キー.RowHeadersVisible = false;
            this.dgv_検索_キー.RowTemplate.Height = 20;
            this.dgv_検索_キー.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_検索_キー.Size = new System.Drawing.Size(770, 150);
            this.dgv_検索_キー.TabIndex = 0;
            this.dgv_検索_キー.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_検索_キー_CellEnter);
            this.dgv_検索_キー.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_検索_キー_CellMouseDoubleClick);
            this.dgv_検索_キー.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_検索_キー_KeyDown);
            // 
            // key1
            // 
            this.key1.HeaderText = "キー";
            this.key1.Name = "key1";
            this.key1.ReadOnly = true;
            // 
            // dgv_検索_名前
            // 
            this.dgv_検索_名前.AllowUserToAddRows = false;
            this.dgv_検索_名前.AllowUserToDeleteRows = false;
            this.dgv_検索_名前.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_検索_名前.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_検索_名前.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_検索_名前.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.key2,
                this.name2});
            this.dgv_検索_名前.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_検索_名前.Location = new System.Drawing.Point(3, 3);
            this.dgv_検索_名前.MultiSelect = false;
            this.dgv_検索_名前.Name = "dgv_検索_名前";
            this.dgv_検索_名前.ReadOnly = true;
            this.dgv_検索_名前.RowHeadersVisible = false;
            this.dgv_検索_名前.RowTemplate.Height = 20;
            this.dgv_検索_名前.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_検索_名前.Size = new System.Drawing.Size(770, 150);
            this.dgv_検索_名前.TabIndex = 0;
            this.dgv_検索_名前.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_検索_名前_CellEnter);
            this.dgv_検索_名前.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_検索_名前_CellMouseDoubleClick);
            this.dgv_検索_名前.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_検索_名前_KeyDown);
            // 
            // key2
            // 
            this.key2.HeaderText = "キー";
            this.key2.Name = "key2";
            this.key2.ReadOnly = true;
            // 
            // name2
            // 
            this.name2.HeaderText = "名前";
            this.name2.Name = "name2";
            this.name2.ReadOnly = true;
            // 
            // dgv_検索_データ
            // 
            this.dgv_検索_データ.AllowUserToAddRows = false;
            this.dgv_検索_データ.AllowUserToDeleteRows = false;
            this.dgv_検索_データ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_検索_データ.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_検索_データ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_検索_データ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.key3,
                this.name3,
                this.data3});
            this.dgv_検索_データ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_検索_データ.Location = new System.Drawing.Point(3, 3);
            this.dgv_検索_データ.MultiSelect = false;
            this.dgv_検索_データ.Name = "dgv_検索_データ";
            this.dgv_検索_データ.ReadOnly = true;
            this.dgv_検索_データ.RowHeadersVisible = false;
            this.dgv_検索_データ.RowTemplate.Height = 20;
            this.dgv_検索_データ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_検索_データ.Size = new System.Drawing.Size(770, 150);
            this.dgv_検索_データ.TabIndex = 0;
            this.dgv_検索_データ.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_検索_データ_CellEnter);
            this.dgv_検索_データ.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_検索_データ_CellMouseDoubleClick);
            this.dgv_検索_データ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_検索_データ_KeyDown);
            // 
            // key3
            // 
            this.key3.HeaderText = "キー";
            this.key3.Name = "key3";
            this.key3.ReadOnly = true;
            // 
            // name3
            // 
            this.name3.HeaderText = "名前";
            this.name3.Name = "name3";
            this.name3.ReadOnly = true;
            // 
            // data3
            // 
            this.data3.HeaderText = "データ";
            this.data3.Name = "data3";
            this.data3.ReadOnly = true;
            // 
            // dgv_差分検出
            // 
            this.dgv_差分検出.AllowUserToAddRows = false;
            this.dgv_差分検出.AllowUserToDeleteRows = false;
            this.dgv_差分検出.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_差分検出.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_差分検出.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_差分検出.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.icon4,
                this.key4,
                this.name4,
                this.pre_data4,
                this.new_data4});
            this.dgv_差分検出.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_差分検出.Location = new System.Drawing.Point(3, 3);
            this.dgv_差分検出.MultiSelect = false;
            this.dgv_差分検出.Name = "dgv_差分検出";
            this.dgv_差分検出.ReadOnly = true;
            this.dgv_差分検出.RowHeadersVisible = false;
            this.dgv_差分検出.RowTemplate.Height = 20;
            this.dgv_差分検出.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_差分検出.Size = new System.Drawing.Size(770, 150);
            this.dgv_差分検出.TabIndex = 0;
            this.dgv_差分検出.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_差分検出_CellEnter);
            this.dgv_差分検出.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_差分検出_CellMouseDoubleClick);
            this.dgv_差分検出.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_差分検出_KeyDown);
            this.dgv_差分検出.Sorted += new System.EventHandler(this.dgv_差分検出_Sorted);
            // 
            // icon4
            // 
            this.icon4.HeaderText = "";
            this.icon4.Name = "icon4";
            this.icon4.ReadOnly = true;
            this.icon4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            // 
            // key4
            // 
            this.key4.HeaderText = "キー";
            this.key4.Name = "key4";
            this.key4.ReadOnly = true;
            // 
            // name4
            // 
            this.name4.HeaderText = "名前";
            this.name4.Name = "name4";
            this.name4.ReadOnly = true;
            // 
            // pre_data4
            // 
            this.pre_data4.HeaderText = "変更前のデータ";
            this.pre_data4.Name = "pre_data4";
            this.pre_data4.ReadOnly = true;
            // 
            // new_data4
            // 
            this.new_data4.HeaderText = "変更後のデータ";
            this.new_data4.Name = "new_data4";
            this.new_data4.ReadOnly = true;
            this.icon4.Width = 20;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cms1_tsmi_新規});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(200, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cms2_tsmi_修正,
                this.toolStripSeparator13,
                this.cms2_tsmi_削除,
                this.cms2_tsmi_名前の変更});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(200, 48);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cms3_tsmi_展開する,
                this.cms3_tsmi_新規,
                this.cms3_tsmi_検索,
                this.toolStripSeparator15,
                this.cms3_tsmi_削除,
                this.cms3_tsmi_名前の変更,
                this.toolStripSeparator16,
                this.cms3_tsmi_エクスポート,
                this.cms3_tsmi_セーブポイント作成,
                this.toolStripSeparator18,
                this.cms3_tsmi_キー名のコピー,
                this.cms3_tsmi_お気に入りに追加});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(200, 48);
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cms4_tsmi_参照先を修正,
                this.cms4_tsmi_削除,
                this.toolStripSeparator19,
                this.cms4_tsmi_フォルダを追加});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(200, 48);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "reg";
            this.saveFileDialog1.Filter = "登録ファイル (*.reg)|*.reg|すべてのファイル (*.*)|*.*";
            this.saveFileDialog1.Title = "レジストリファイルのエクスポート";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "reg";
            this.openFileDialog1.Filter = "登録ファイル (*.reg)|*.reg|すべてのファイル (*.*)|*.*";
            this.openFileDialog1.Title = "レジストリファイルのインポート";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel_under);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip3);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "RegPro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
            this.menuStrip1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel_under.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_検索_キー.ResumeLayout(false);
            this.tabPage_検索_名前.ResumeLayout(false);
            this.tabPage_検索_データ.ResumeLayout(false);
            this.tabPage_差分検出.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_キー)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_名前)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_検索_データ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_差分検出)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Panel panel_under;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_検索_キー;
        private System.Windows.Forms.TabPage tabPage_検索_名前;
        private System.Windows.Forms.TabPage tabPage_検索_データ;
        private System.Windows.Forms.TabPage tabPage_差分検出;
        private System.Windows.Forms.DataGridView dgv_検索_キー;
        private System.Windows.Forms.DataGridView dgv_検索_名前;
        private System.Windows.Forms.DataGridView dgv_検索_データ;
        private System.Windows.Forms.DataGridView dgv_差分検出;
        private System.Windows.Forms.DataGridViewTextBoxColumn key1;
        private System.Windows.Forms.DataGridViewTextBoxColumn key2;
        private System.Windows.Forms.DataGridViewTextBoxColumn name2;
        private System.Windows.Forms.DataGridViewTextBoxColumn key3;
        private System.Windows.Forms.DataGridViewTextBoxColumn name3;
        private System.Windows.Forms.DataGridViewTextBoxColumn data3;
        private System.Windows.Forms.DataGridViewImageColumn icon4;
        private System.Windows.Forms.DataGridViewTextBoxColumn key4;
        private System.Windows.Forms.DataGridViewTextBoxColumn name4;
        private System.Windows.Forms.DataGridViewTextBoxColumn pre_data4;
        private System.Windows.Forms.DataGridViewTextBoxColumn new_data4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private System.ComponentModel.BackgroundWorker backgroundWorker3;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_インポート;
        private System.Windows.Forms.ToolStripMenuItem ms_エクスポート;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem regProの終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_修正;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ms_新規;
        private System.Windows.Forms.ToolStripMenuItem キーKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_文字列値;
        private System.Windows.Forms.ToolStripMenuItem ms_バイナリ値;
        private System.Windows.Forms.ToolStripMenuItem ms_DWORD値;
        private System.Windows.Forms.ToolStripMenuItem ms_QWORD値;
        private System.Windows.Forms.ToolStripMenuItem 複数行文字列値MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 展開可能な文字列eToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ms_削除;
        private System.Windows.Forms.ToolStripMenuItem ms_名前の変更;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ms_キー名のコピー;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem ms_検索;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_ステータスバー;
        private System.Windows.Forms.ToolStripMenuItem ms_ウィンドウ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ms_最新の情報に更新;
        private System.Windows.Forms.ToolStripMenuItem お気に入りToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_お気に入りに追加;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_セーブポイント作成;
        private System.Windows.Forms.ToolStripMenuItem ms_差分検出;
        private System.Windows.Forms.ToolStripMenuItem ms_復元;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ms_RegProヘルプ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ms_バージョン情報;
        private System.Windows.Forms.ToolStripSplitButton tsButton_戻る;
        private System.Windows.Forms.ToolStripSplitButton tsButton_進む;
        private System.Windows.Forms.ToolStripButton tsButton_上へ;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton tsButton_新規;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsmi_バイナリ値;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DWORD値;
        private System.Windows.Forms.ToolStripMenuItem tsmi_QWORD値;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsButton_削除;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsButton_検索;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tsButton_セーブポイント作成;
        private System.Windows.Forms.ToolStripButton tsButton_差分検出;
        private System.Windows.Forms.ToolStripButton tsButton_復元;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripComboBox tsCombo_キー;
        private System.Windows.Forms.ToolStripButton tsButton_移動;
        private System.Windows.Forms.ToolStripStatusLabel tss_キー名;
        private System.Windows.Forms.ToolStripMenuItem cms1_tsmi_新規;
        private System.Windows.Forms.ToolStripMenuItem キーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 文字列値ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cms1_tsmi_新規_バイナリー値;
        private System.Windows.Forms.ToolStripMenuItem cms1_tsmi_新規_DWORD値;
        private System.Windows.Forms.ToolStripMenuItem cms1_tsmi_新規_QWORD値;
        private System.Windows.Forms.ToolStripMenuItem 複数行文字列値ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 展開可能な文字列値ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem cms2_tsmi_修正;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem cms2_tsmi_削除;
        private System.Windows.Forms.ToolStripMenuItem cms2_tsmi_名前の変更;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_展開する;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_新規;
        private System.Windows.Forms.ToolStripMenuItem キーToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 文字列値ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_新規_バイナリ値;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_新規_DWORD値;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_新規_QWORD値;
        private System.Windows.Forms.ToolStripMenuItem 複数行文字列値ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 展開可能な文字列値ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_検索;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_削除;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_名前の変更;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_エクスポート;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_セーブポイント作成;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_キー名のコピー;
        private System.Windows.Forms.ToolStripMenuItem cms3_tsmi_お気に入りに追加;
        private System.Windows.Forms.ToolStripMenuItem cms4_tsmi_参照先を修正;
        private System.Windows.Forms.ToolStripMenuItem cms4_tsmi_削除;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem cms4_tsmi_フォルダを追加;
    }
}
