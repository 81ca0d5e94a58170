/*
 * Fills a page with one history_list_item per record that device_dt6650_record_gather.GetAllList
 * returns. Loading runs on a background thread, and every control change goes through the
 * Dispatcher. After a load, the first item is selected: its project ID, name, times and source
 * mode are copied into CommunityClass statics and its details into the enclosing Page_Main, and
 * clicking an item does the same for that item. An item's close button asks for confirmation,
 * DeleteData then removes the project held in CommunityClass.CurrentRecodeDataProject_Id on
 * another thread, and the list is rebuilt through changeLang.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Threading;
using EVDARIA.Meterbox.BLLIb.MBWin;


namespace EVDARIA.Meterbox.DataPages
{
    /// <summary>
    /// Page_history_list.xaml 的交互逻辑
    /// </summary>
    public partial class Page_history_list : Page
    {
        /// <summary>
        /// The most recent load thread; the constructor sets it before changeLang can run, and each
        /// later load joins the one stored here.
        /// </summary>
        private Thread loadThread;

        //加载可以切换语言的方法
        /// <summary>
        /// Also the reload after a save or a delete. The new load waits for the previous one, so
        /// two loads never fill the list at once.
        /// </summary>
        public void  changeLang()
        {
            Thread previous = loadThread;
            // previous is copied into a local so the lambda joins the thread that was current at
            // this call, not whatever loadThread holds by the time the lambda runs.
            loadThread = new Thread(() => { previous.Join(); initLoadDB(); });
            // As a background thread it does not keep the process alive on exit.
            loadThread.IsBackground = true;
            loadThread.Start();            
        }
        public Page_history_list()
        {
            InitializeComponent();
            // The load starts after InitializeComponent, so the named controls it touches already
            // exist.
            loadThread = new Thread(initLoadDB);
            loadThread.IsBackground = true;
            loadThread.Start();
        }

        /// <summary>
        /// Runs on a background thread, so every UI change goes through the Dispatcher; DeleteData
        /// rebuilds the list through changeLang.
        /// </summary>
        private void initLoadDB() //在进入这个界面的时候就开始加载资料库
        {
            //数据库，初始化，查询，
            //历史记录列表加载第一条，填充第二栏
            //然后未选中的放到第三栏中显示

            grid_loadProcess_panel.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grid_loadProcess_panel.Visibility = Visibility.Visible;
                }));

            // If GetAllList throws, its message is shown and ds stays an empty DataSet, so the list
            // comes out empty.
            device_dt6650_record_gather dt6650recordGather = new device_dt6650_record_gather();
            var ds = new System.Data.DataSet();
            try
            {
                ds = dt6650recordGather.GetAllList();
            }
            catch (Exception e)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    new CommunityClass().getShowMssageBox(EVDARIA.Meterbox.Community.TempLangString.AppName, e.Message,
                        CommunityClass.getMainWindow());
                }));
            }
            

            // Invoke waits until the old items are cleared, so the clear happens before any new
            // item is added.
            stackPanel_main.Dispatcher.Invoke(new Action(() =>
            {
                stackPanel_main.Children.Clear();
            }));
            if (ds.Tables.Count > 0)
            {
                //历史记录表里的数据
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // history_list_item is a control and is built on the UI thread; Invoke waits
                    // for the lambda, so i still holds this row's index when the lambda reads it.
                    Dispatcher.Invoke(new Action(() =>
                    {
                    var his = new history_list_item();

                    Console.WriteLine(" his.StartTime = ds.Tables[0].Rows[i][9].ToString() is:{0}", ds.Tables[0].Rows[i][9].ToString());

                    his.IsSelectItem = false;
                    // Columns are read by position: 1 project ID, 2 name, 3 company, 4 address, 5
                    // operator, 6 operator serial number, 7 source mode, 8 start time, 9 end time.
                    his.Project_ID = ds.Tables[0].Rows[i][1].ToString();
                    his.Project_Name = ds.Tables[0].Rows[i][2].ToString();
                    his.label_project_name.Content = ds.Tables[0].Rows[i][2].ToString();
                    // A column 7 value equal to CommunityClass.memStorage shows the localized
                    // meter_storage text, and any other value shows realtime; later, the selection
                    // code copies this displayed text into CurrentRecode_Source_Mode.
                    his.label_card_rt.Content = ds.Tables[0].Rows[i][7].ToString() == CommunityClass.memStorage
                                                     ?
                                                     LanguageLibs.GetLangString.thisLangString("meter_storage")
                                                     :
                                                     LanguageLibs.GetLangString.thisLangString("realtime");
                    //原始时间格式 2015-09-14 15:40:05:000
                    try
                    {
                        // If column 8 does not parse as a date under the current culture, the
                        // error is swallowed and both labels keep their previous content.
                        his.label_date.Content = (DateTime.Parse(ds.Tables[0].Rows[i][8].ToString()).ToString(CommunityClass.time_dmyear));
                        his.label_time.Content = (DateTime.Parse(ds.Tables[0].Rows[i][8].ToString()).ToString(CommunityClass.time_hms));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // If column 8 fails to parse, neither time is set; if only column 9 fails,
                        // StartTime is set and EndTime keeps its previous value.
                        his.StartTime = DateTime.Parse(ds.Tables[0].Rows[i][8].ToString());
                        his.EndTime = DateTime.Parse(ds.Tables[0].Rows[i][9].ToString());
                    }
                    catch
                    {
                    }



                    his.CompanyName = ds.Tables[0].Rows[i][3].ToString();
                    his.OperatorName = ds.Tables[0].Rows[i][5].ToString();
                    his.OperatorSN = ds.Tables[0].Rows[i][6].ToString();
                    his.AddressName = ds.Tables[0].Rows[i][4].ToString();
                    his.myItemMouseDown += his_myItemMouseDown;
                    his.closebtn.Click += closebtn_Click;

                    // This call already runs on the UI thread, so this nested Invoke runs its
                    // action directly.
                    stackPanel_main.Dispatcher.Invoke(new Action(() => { stackPanel_main.Children.Add(his); }));
                    }));

                    // The 30 ms pause lets the UI render between items, so for example 100 records
                    // take at least three seconds to list.
                    Thread.Sleep(30);
                }
            }

            //删除中遮罩消失

            grid_loadProcess_panel.Dispatcher.BeginInvoke(new Action(() =>
            {
                grid_loadProcess_panel.Visibility = Visibility.Hidden;
            }));

            try
            {
                // initShowData only queues its work, and the queued action has its own catch, so
                // this catch covers only the queuing call.
                initShowData();
            }
            catch
            {
                
            }


        }

        #region 加载Item，点击，删除事件

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void initShowData()
        {
            // The items were added with synchronous Invoke calls, so they already exist when this
            // queued action runs.
            stackPanel_main.Dispatcher.BeginInvoke(new Action(() =>
            {
                //加载第一个Item
                try
                {
                    var parent = GetVisualParentByType<Frame>(this);
                    // Page_Main is reached from the nearest Frame through three Grid parents; if
                    // that nesting changes, a cast throws and the catch below skips the whole
                    // selection.
                    var page = (Page_Main) ((Grid) ((Grid) ((Grid) parent.Parent).Parent).Parent).Parent;
                    //第一个显示选中
                    if (stackPanel_main.Children.Count < 1)
                    {
                        page.Flag = CommunityClass.FLAG_IS_CLICK_HISTORY_LIST_ITEM;
                        return;
                    }
                    var his = (history_list_item) stackPanel_main.Children[0];
                    his.IsSelectItem = true;
                    CommunityClass.CurrentRecodeDataProject_Id = his.Project_ID;
                    // The times are stored in time_default_format because DeleteData puts these
                    // strings into its record-time query.
                    CommunityClass.start_time_string = his.StartTime.ToString(CommunityClass.time_default_format);
                    CommunityClass.end_time_string = his.EndTime.ToString(CommunityClass.time_default_format);
                    CommunityClass.CurrentRecodeDataProject_Name = his.Project_Name;
                    CommunityClass.CurrentRecode_Source_Mode = his.label_card_rt.Content.ToString();
                    page.Flag = CommunityClass.FLAG_IS_CLICK_HISTORY_LIST_ITEM;
                    page.CompanyName = his.CompanyName;
                    page.AddressName = his.AddressName;
                    page.OperatorName = his.OperatorName;
                    page.OperatorSN = his.OperatorSN;
                    page.StartTime = his.StartTime;
                    page.EndTime = his.EndTime;
                }
                catch
                {
                }
            }));
        }

        private void his_myItemMouseDown(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var parent = GetVisualParentByType<Frame>(this);
                var selected = sender as history_list_item;
                // Every other history_list_item is deselected, so only the clicked item stays
                // marked.
                foreach (var children in stackPanel_main.Children)
                {
                    if (children.GetType().Name == "history_list_item")
                    {
                        var his = children as history_list_item;
                        if (selected != his)
                        {
                            his.IsSelectItem = false;
                        }
                        else
                        {
                            his.IsSelectItem = true;
                        }
                    }
                }
                var page = (Page_Main) ((Grid) ((Grid) ((Grid) parent.Parent).Parent).Parent).Parent;
                CommunityClass.CurrentRecodeDataProject_Id = selected.Project_ID;
                CommunityClass.CurrentRecodeDataProject_Name = selected.Project_Name;
                CommunityClass.start_time_string = selected.StartTime.ToString(CommunityClass.time_default_format);
                CommunityClass.end_time_string = selected.EndTime.ToString(CommunityClass.time_default_format);
                CommunityClass.CurrentRecode_Source_Mode = selected.label_card_rt.Content.ToString();
                page.Flag = CommunityClass.FLAG_IS_CLICK_HISTORY_LIST_ITEM;
                page.CompanyName = selected.CompanyName;
                page.AddressName = selected.AddressName;
                page.OperatorName = selected.OperatorName;
                page.OperatorSN = selected.OperatorSN;
                page.StartTime = selected.StartTime;
                page.EndTime = selected.EndTime;
            }));
        }


        //删除操作
        private void closebtn_Click(object sender, RoutedEventArgs e)
        {
            var mainWindow = CommunityClass.getMainWindow() as MainWindowA;
            if (mainWindow != null)
            {
                // The overlay stays up through the confirmation and is hidden either right away on
                // cancel or in DeleteData's finally.
                mainWindow.border_fill_background_aph.Visibility = Visibility.Visible;
                mainWindow.pressRound_fill.Visibility = Visibility.Visible;
            }
            var is_del = new CommunityClass().getReturnShowMessageBox(EVDARIA.Meterbox.Community.TempLangString.AppName,
                LanguageLibs.GetLangString.thisLangString(LanguageLibs.ResStringsNameForDT6650_Custom.string_is_del_msg),
                CommunityClass.getMainWindow());
            if (is_del)
            {
                var parent = GetVisualParentByType<Frame>(this);
               
                var page = (Page_Main)((Grid)((Grid)((Grid)parent.Parent).Parent).Parent).Parent;
     
                // Page_Main's details are cleared, and its times reset to now, before the delete
                // starts.
                page.CompanyName = "";
                page.AddressName = "";
                page.OperatorName = "";
                page.OperatorSN = "";
                page.StartTime = DateTime.Now;
                page.EndTime = DateTime.Now;
                // The delete runs off the UI thread and works from the CommunityClass statics of
                // the current selection.
                var thread = new Thread(DeleteData);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                if (mainWindow != null)
                {
                    mainWindow.border_fill_background_aph.Visibility = Visibility.Hidden;
                    mainWindow.pressRound_fill.Visibility = Visibility.Hidden;
                }
            }
        }

        //删除
        private void DeleteData()
        {
            try
            {
                var meter_Gather = new device_dt6650_record_gather();
                var meter_Data = new device_dt6650_record_data();
                //删除数据库中选中的Item记录
                meter_Gather.DeleteWhereProjectID(CommunityClass.CurrentRecodeDataProject_Id);
                //查询这条记录的原始数据项目数据并删除
                var ds =
                    meter_Data.GetList(string.Format(CommunityClass.SQL_SELECT_record_time_BETWEEN,
                        CommunityClass.start_time_string,
                        CommunityClass.end_time_string));
                // Raw data rows whose record time falls between the project's stored start and end
                // are fetched, and each is deleted only when the query built from
                // SQL_SELECT_start_end_time_AND for its time returns no gather rows.
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Column 6 is reformatted into time_default_format, the same format as the
                    // stored start and end strings, before it is used in the query and the delete.
                    var record_time = DateTime.Parse(row[6].ToString()).ToString(CommunityClass.time_default_format);
                    if (meter_Gather.GetListForDelete(string.Format(CommunityClass.SQL_SELECT_start_end_time_AND, record_time,
                        record_time)).Tables[0].Rows.Count < 1)
                    {
                        meter_Data.DeleteWhereRecordTime(record_time);
                    }
                }
                // The success message is queued only after every delete above has completed
                // without throwing.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    new CommunityClass().getShowMssageBox(EVDARIA.Meterbox.Community.TempLangString.AppName,
                        LanguageLibs.GetLangString.thisLangString(
                            LanguageLibs.ResStringsNameForDT6650_Custom.string_del_Successfully_msg),
                        CommunityClass.getMainWindow());
                }));

            }
            catch (Exception ex)
            {
                //返回错误信息
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    new CommunityClass().getShowMssageBox(EVDARIA.Meterbox.Community.TempLangString.AppName, ex.Message,
                        CommunityClass.getMainWindow());
                }));
            }
            finally
            {
                // This runs after both success and failure, so the overlay is always hidden and
                // the list is always reloaded, with the first item selected again.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    var mainWindow = CommunityClass.getMainWindow() as MainWindowA;
                    if (mainWindow != null)
                    {
                        mainWindow.border_fill_background_aph.Visibility = Visibility.Hidden;
                        mainWindow.pressRound_fill.Visibility = Visibility.Hidden;
                    }
                }));
                //重新加载历史记录列表，重新选择第一条历史列表
                Dispatcher.BeginInvoke(new Action(changeLang));
            }
        }

        #endregion

        /// <summary>
        /// 遍历可视化树获得指定元素的父辈元素
        /// </summary>
        /// <typeparam name="T">要获取的父辈元素类型</typeparam>
        /// <param name="child">子元素</param>
        /// <returns>可视化树中第一个符合类型的父辈元素</returns>
        public static T GetVisualParentByType<T>(DependencyObject child) where T : DependencyObject
        {
            // The element passed in is never tested itself; the walk checks each visual parent
            // upward and returns null once it passes the root without finding a T.
            DependencyObject parent = VisualTreeHelper.GetParent(child);
            if (parent == null)
                return null;
            //遍历元素的父辈元素，知道获取和指定类型匹配的父辈元素
            T parentObj = parent as T;
            if (parentObj != null)
                return parentObj;
            else
                return GetVisualParentByType<T>(parent);
        }
    }
}
