/*
 * Runs the hot-update step before the game starts. Init either starts the game manager directly or
 * shows the update prefab and sets the server URLs, which come from a PlayerPrefs-backed debug
 * panel or from an ini file. CheckExtractResource copies the packaged files into the data folder
 * on first run, then OnUpdateResource compares the server's JSON list of paths, sizes and MD5
 * values with the local files and hands the differing ones to TeldaRexDownLoadFiles. Coroutines
 * and callbacks only store text, progress and flags in fields; Update applies them, restarts
 * stalled checks and enters the game.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using Object = UnityEngine.Object;
using Debug = UnityEngine.Debug;
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace LuaFramework
{
    public class UpdateManager : Base
    {
      
        protected static bool initialize = false;
        private Text textTop;
        private Text textBottom;
        private Text textTip;
        private Slider slider;
        /// <summary>
        /// Set from the debug panel's game server field; the ini path leaves it unchanged.
        /// </summary>
        public static string serverAddress = string.Empty;

        /// <summary>
        /// Pending UI text and progress. Writers store values here and Update copies them to the
        /// widgets; null means the widget is left as it is.
        /// </summary>
        string textBottom_message = null;
        string textTop_message = null;
        string textTip_message = null;
        int slider_value =0;
        GameObject TextUpdateError;
        private bool canEnterGame = false;
        /// <summary>
        /// Time on clock of the last download callback; 0 means no download has reported yet, which
        /// keeps the Update watchdog off.
        /// </summary>
        float lastTime=0;
        Stopwatch clock = Stopwatch.StartNew();
        private TeldaRexDownLoadFiles downLoadFiles;
        /// <summary>
        /// Counts runs of OnUpdateResource, including retries and watchdog restarts; the fifth run
        /// gives up and starts the game.
        /// </summary>
        int tryTimes = 0;
        void Awake()
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
           Init();

                 new LuaCallJavaObjManager().onCallBackMessage("1-+-adsfads");
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        void Init() {
            // Keeps this object across scene loads so its coroutines keep running.
            DontDestroyOnLoad(this.gameObject);
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 60;
            // An exception from ResManager.Initialize or the game manager is only logged, and Init
            // goes on into the update UI path.
            try
            {
                ResManager.Initialize();
                // With update mode off the game starts at once, and no update UI or download runs.
                if (!AppConst.UpdateMode)
                {
                    //初始化mananger
                    LuaHelper.GetGameManager().Init();
                    return;
                }
            }
            catch (Exception ex)
            {
                Debug.Log("updateManager  " + ex.Message);
            }

            TeldaRexBehaviour.RemoveAllGameObject();
            GameObject go = TeldaRexBehaviour.CreatePerfabOnlyResources("update/update.prefab");
            if (go != null)
            {
                // Placed under the scene's Canvas with its local layout kept.
                go.transform.SetParent(GameObject.Find("Canvas").transform, false);
                //初始化 UI
                GameObject item = TeldaRexBehaviour.FindChild(go, "TextTop");
                if (item != null)
                {
                    textTop = item.GetComponent<Text>();
                }
                item = TeldaRexBehaviour.FindChild(go, "TextBottom");
                if (item != null)
                {
                    textBottom = item.GetComponent<Text>();
                }
                item = TeldaRexBehaviour.FindChild(go, "Slider");
                if (item != null)
                {
                    slider = item.GetComponent<Slider>();
                }
                item = TeldaRexBehaviour.FindChild(go, "TextTip");
                if (item != null)
                {
                    textTip = item.GetComponent<Text>();
                }
                // The range 0–100 matches the integer percentages written into slider_value.
                slider.maxValue = 100;
                slider.minValue = 0;
            }
            // Without the update prefab the game starts after a one-second wait and no update
            // check runs.
            if (go == null)
            {
                StartCoroutine(startEnterGameWaitSeconds());
                return;
            }
            GameObject debugObj = TeldaRexBehaviour.FindChild(go, "debug");
            if (debugObj != null)
            {
                debugObj.SetActive(false);
            }
            TextUpdateError = TeldaRexBehaviour.FindChild(go, "TextUpdateError");
            TextUpdateError.SetActive(false);

            //判断是不是调试状态
            Debug.Log(Util.DataPath);
            // A file named teldarex in the data folder turns on the debug panel, where the update
            // server is typed in by hand instead of read from the ini file.
            if (File.Exists(Util.DataPath + "teldarex"))
            {
                debugObj = TeldaRexBehaviour.FindChild(go, "debug");
                if (debugObj != null)
                {
                    debugObj.SetActive(true);
                }
                textTop.text = "等待输入热更新地址";
                GameObject panel = TeldaRexBehaviour.FindChild(go, "debug");
                GameObject btn = TeldaRexBehaviour.FindChild(panel, "btnStart");
                InputField InputFieldGameId = TeldaRexBehaviour.FindChild(panel, "InputFieldGameId").GetComponent<InputField>();
               
                InputField InputFieldIp = TeldaRexBehaviour.FindChild(panel, "InputFieldIp").GetComponent<InputField>();
        
                InputField InputFieldGameServer = TeldaRexBehaviour.FindChild(panel, "InputFieldGameServer").GetComponent<InputField>();
          
                // Restores the last values entered, with built-in defaults on first use.
                string gameId= PlayerPrefs.GetString("InputFieldGameId", "14");
            
                string ip = PlayerPrefs.GetString("InputFieldIp", "192.168.1.13");


                string toggleAssetsBundle = PlayerPrefs.GetString("ToggleAssetsBundle", "true");


                string oldGameServer = PlayerPrefs.GetString("InputFieldGameServer", "192.168.1.13");

                InputFieldGameId.text = gameId;
                InputFieldIp.text = ip;
                InputFieldGameServer.text = oldGameServer;
                Toggle tAssetsBundle = TeldaRexBehaviour.FindChild(panel, "Toggle").GetComponent<Toggle>();
                if (toggleAssetsBundle == "true")
                {
                    tAssetsBundle.isOn = true;
                }
                else
                {
                    tAssetsBundle.isOn = false;
                }
                Toggle tLuaByte = TeldaRexBehaviour.FindChild(panel, "ToggleLuaByte").GetComponent<Toggle>();

                Toggle tBundle = TeldaRexBehaviour.FindChild(panel, "ToggleLuaBundle").GetComponent<Toggle>();
                // The update begins only when the button is clicked. Only the three text fields
                // and the asset-bundle toggle are saved for next time; the Lua toggles are read
                // fresh on each click.
                EventTriggerListener.Get(btn).onClick = (GameObject value) =>
                {
                    string toIp = InputFieldIp.text;
                    string toGameId = InputFieldGameId.text;
                    oldGameServer = InputFieldGameServer.text;
                    PlayerPrefs.SetString("InputFieldGameId", toGameId);
                    PlayerPrefs.SetString("InputFieldIp", toIp);
                    PlayerPrefs.SetString("InputFieldGameServer", oldGameServer);
                    if (tAssetsBundle.isOn)
                    {
                        PlayerPrefs.SetString("ToggleAssetsBundle", "true");
                    }
                    else
                    {
                        PlayerPrefs.SetString("ToggleAssetsBundle", "false");
                    }
                    if (tAssetsBundle.isOn)
                    {
                        AppConst.MustBundleMode = true;
                    }
                    else
                    {
                        AppConst.MustBundleMode = false;
                    }
                    if (tLuaByte.isOn)
                    {
                        AppConst.LuaByteMode = true;
                    }
                    else
                    {
                        AppConst.LuaByteMode = false;
                    }
                    // The Lua bundle toggle also sets LuaFileUtils.beZip to the same value.
                    if (tBundle.isOn)
                    {
                        AppConst.LuaBundleMode = true;
                        LuaInterface.LuaFileUtils.Instance.beZip = true;
                    }
                    else
                    {
                        AppConst.LuaBundleMode = false;
                        LuaInterface.LuaFileUtils.Instance.beZip = false;
                    }
                    serverAddress = oldGameServer;
                    if (!toIp.StartsWith("http"))
                    {
                        toIp = "http://" + toIp;
                    }
                    // The list URL carries the game id and a timestamp in seconds, so each request
                    // URL differs. The download base ends with the game id between -_- separators,
                    // and each file's path and MD5 are added later.
                    AppConst.FileListUrl = toIp + "/update/getMd5List?gameId=" + toGameId + "&time=" + GetTimeStamp();
                    AppConst.DownFileUrl = toIp + "/update/downFile/-_-" + toGameId + "-_-";

                    CheckExtractResource(); //资源解压
                };
            }
            else
            {
                string iniText = string.Empty;
                string filePath = Util.AppContentPath() + "ini";
                if (Application.platform == RuntimePlatform.Android)
                {
                    filePath = Util.AppContentPath() + "ini";
                    WWW www = new WWW(filePath);
                    while (!www.isDone && www.error == null)
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                    iniText = www.text;
                }
                else if (File.Exists(filePath))
                {
                    iniText = File.ReadAllText(filePath);
                }

                // The ini text is split on dashes into address, game id and four flags, so neither
                // the address nor the id may contain a dash. With fewer than six fields, the URLs
                // and flags keep whatever AppConst already held.
                string[] settings = Regex.Split(iniText, "-", RegexOptions.IgnoreCase);
                if (settings.Length >= 6)
                {
                    //设置IP地址
                    string IpAdd = settings[0];
                    string GameId = settings[1];

                    if (settings[2] == "true")
                    {
                        AppConst.MustBundleMode = true;
                    }
                    else
                    {
                        AppConst.MustBundleMode = false;
                    }
                    // showFPS is on unless the field is exactly false, while the other flags are
                    // on only when their field is exactly true.
                    if (settings[3] == "false")
                    {
                        AppConst.showFPS = false;
                    }
                    else
                    {
                        AppConst.showFPS = true;
                    }
                    if (settings[4] == "true")
                    {
                        AppConst.LuaByteMode = true;
                    }
                    else
                    {
                        AppConst.LuaByteMode = false;
                    }
                    if (settings[5] == "true")
                    {
                        AppConst.LuaBundleMode = true;
                    }
                    else
                    {
                        AppConst.LuaBundleMode = false;
                    }


                    if (!IpAdd.StartsWith("http"))
                    {
                        IpAdd = "http://" + IpAdd;
                    }
                    AppConst.FileListUrl = IpAdd + "/update/getMd5List?gameId=" + GameId + "&time=" + GetTimeStamp();
                    AppConst.DownFileUrl = IpAdd + "/update/downFile/-_-" + GameId + "-_-";
                }
                if (go != null)
                {
                    debugObj = TeldaRexBehaviour.FindChild(go, "debug");
                    if (debugObj != null)
                    {
                        debugObj.SetActive(false);
                    }
                }
                CheckExtractResource(); //资源解压
            }

        }

        public static String GetTimeStamp()
        {
            // Seconds since the Unix epoch in UTC. Convert.ToInt64 rounds the fraction instead of
            // truncating it, so 10.6 seconds gives 11.
            return Convert.ToInt64((DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds).ToString();
        }
        /// <summary>
        /// 资源解压
        /// </summary>
        public void CheckExtractResource()
        {
            // A files.txt in the data folder marks that extraction already happened; in the editor
            // extraction is always skipped and the server is checked directly.
            bool isExists = Directory.Exists(Util.DataPath) && File.Exists(Util.DataPath + "files.txt");
           
                if (Application.isEditor )
                {
                    StartCoroutine(OnUpdateResource());
                }else if (isExists)
                {
                    StartCoroutine(OnUpdateResource());
                }
                else {
                 StartCoroutine(OnExtractResource());
                }
        
        }

        //在后台解压文件
        IEnumerator OnExtractResource()
        {
            string dataPath = Util.DataPath;   //数据目录
            string resPath = Util.AppContentPath(); //游戏包资源目录
            if (Directory.Exists(dataPath))
            {
                // Extraction starts from an empty data folder, so anything downloaded earlier is
                // removed.
                Directory.Delete(dataPath, true);
            }
            Directory.CreateDirectory(dataPath);

            string infile = resPath + "files.txt";
            string outfile = dataPath + "files.txt";
            if (File.Exists(outfile))
            {
                File.Delete(outfile);
            }
         
            WWW wwwin = new WWW(infile);
            // If the packaged list cannot be opened, extraction is skipped and the update check
            // runs against whatever is already local.
            if (wwwin.error != null)
            {
                StartCoroutine( OnUpdateResource());
                yield break;
            }
            showTop("正在解压资源，解压过程不消耗流量");
            string message = "正在解包文件:>files.txt";
            showMessage(message);
            Debug.Log(infile);
            Debug.Log(outfile);
            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(infile);


                yield return www;
                if (www.isDone)
                {
                    File.WriteAllBytes(outfile, www.bytes);
                }
                yield return 0;
            }
            else
            {
                bool infileExists = File.Exists(infile);
                // An empty files.txt is created first, so when the packaged list is missing the
                // loop below finds no lines and copies nothing.
                File.Create(outfile).Close();
                if (infileExists)
                {
                    File.Copy(infile, outfile, true);
                }
            }

            yield return new WaitForEndOfFrame();

            string[] files = File.ReadAllLines(outfile);
            int fileProcess = 0;
            foreach (var file in files)
            {
                // Only the part before the first | is used, as a path relative to both the package
                // and the data folder.
                string[] fs = file.Split('|');
                infile = resPath + fs[0];  //
                outfile = dataPath + fs[0];
                message = "正在解包文件:>" + fs[0];
                Debug.Log("正在解包文件:>" + infile);
                showMessage(message);
                string dir = Path.GetDirectoryName(outfile);
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

                if (Application.platform == RuntimePlatform.Android)
                {
                    WWW www = new WWW(infile);
                    yield return www;
                    if (www.isDone)
                    {
                        // A write failure for one file is ignored, and extraction goes on with the
                        // next file.
                        try
                        {
                            File.WriteAllBytes(outfile, www.bytes);
                        }
                        catch (System.Exception ex)
                        {
                        }
                    }
                    yield return 0;
                }
                else
                {
                    if (File.Exists(outfile))
                    {
                        File.Delete(outfile);
                    }
                    File.Copy(infile, outfile, true);
                }
                fileProcess++;

                // Integer progress out of 100: after 3 of 8 files the slider shows 37.
                slider_value = (fileProcess * 100) / files.Length;
                yield return new WaitForEndOfFrame();
            }
            message = "解包成功，检查资源更新";
            showMessage(message);
            // A short pause so the success text can appear before the update check replaces it.
            yield return new WaitForSeconds(0.1f);
            message = string.Empty;
            StartCoroutine(OnUpdateResource());   //处理是否更新资源 
        }

        void showMessage(string message) {
            textBottom_message = message; 
        }
        void showTop(string message) {
            textTop_message = message;
        }
        void showTip(string message) {
            textTip_message = message;
        }
        /// <summary>
        /// All widget writes happen here, on the frame after the fields change.
        /// </summary>
        void Update(){
            float nowTime = (float)clock.Elapsed.TotalSeconds;

            // Watchdog: once a download has reported, ten seconds with no further callback restart
            // the whole check. Resetting lastTime first keeps restarts ten seconds apart.
            if (lastTime!=0 && nowTime-lastTime>10) {
                lastTime = nowTime;
                StartCoroutine(OnUpdateResource());
            }
            if (textBottom != null && textBottom_message!=null)
            {
                textBottom.text = textBottom_message;
            }
            if (textTop != null && textTop_message != null)
            {
                textTop.text = textTop_message;
            }
            if (textTip != null && textTip_message != null)
            {
                textTip.text = textTip_message;
            }
            if (slider != null)
            {
                slider.value = slider_value;
            }

            if (canEnterGame)
            {
                // Cleared here so the entry coroutine starts only once per completed download.
                canEnterGame = false;
                StartCoroutine(startEnterGameWaitSeconds());
            }
        }
        IEnumerator startEnterGameWaitSeconds() {
            yield return new WaitForSeconds(1);
            enterGame();
            // Removes only this component, which stops Update and its watchdog; the GameObject
            // stays.
            Destroy(this);
            }
       
        void downStatus(int max, int process, string message, long mostLength,long currentLength) {
            // Each callback resets the Update watchdog.
            lastTime = (float)clock.Elapsed.TotalSeconds;
            // process equal to max means every file is done; Update enters the game through
            // canEnterGame.
            if (max == process){
                message = "更新完成,正在进入游戏。";
                showTop(message);
                canEnterGame = true;
            
            }

            // Bytes are shown as megabytes with two decimals: 5,242,880 bytes reads 5.00M.
            double mostLengthm = (mostLength / 1024f /1024f);
            string mostLengthS = mostLengthm.ToString("#0.00");

            double currentLengthm = (currentLength / 1024f / 1024f);
            string currentLengthS = currentLengthm.ToString("#0.00");
            showMessage("共 " + mostLengthS + "M，已下载 " + currentLengthS + "M" + " 文件：" + process + "/" + max);
            // Progress follows bytes, not file count: 1,048,576 of 4,194,304 bytes gives 25.
            slider_value =(int)((currentLength * 100) / mostLength);

        }
        void enterGame() {
            // Initializes resources again after the update may have changed files on disk, then
            // starts the game manager.
            ResManager.Initialize();
            TeldaRexBehaviour.RemoveAllGameObject();
            LuaHelper.GetGameManager().Init();

        }



        //处理更新
        IEnumerator OnUpdateResource()
        {
            // Removes the listener left by an earlier attempt so its callbacks no longer reach
            // downStatus.
            if (downLoadFiles != null) {
                downLoadFiles.removeListener();
            }
            tryTimes++;
            showTop("正在检查资源更新");
            string dataPath = Util.DataPath;  //数据目录

            string url = AppConst.FileListUrl;
            string message = string.Empty;
            Debug.LogWarning("LoadUpdate---->>>" + url);
            //处理非首包解压，资源更新情况
            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
            // Without a network, or on the fifth attempt, the update is abandoned: the error text
            // shows and the game starts with the local files.
            if (Application.internetReachability == NetworkReachability.NotReachable || tryTimes >= 5)
            {
                TextUpdateError.SetActive(true);
                enterGame();
                yield break;
            }
            // Local sizes and MD5 values are computed before the request, which hashes every file
            // under the data folder.
            Dictionary<string, string[]> dict = getAllLocalFileMap(dataPath);
            WWW www = new WWW(url);
            float time = 0;
            // The wait is capped at about ten seconds of frame time; on timeout isDone is still
            // false, so the else branch starts another attempt.
            while (!www.isDone && www.error == null)
            {
                yield return 0;
                time += Time.deltaTime;
                if (time > 10) {
                    break;
                }
            }
            if ( www.isDone && www.text != null ) {
                try
                {
                    ///////////////  处理服务器资源文件数据 ////////////////////
                    ArrayList updateFileList = new ArrayList();
                    // The three lists are parallel: entry i of each describes the same file, and
                    // BeginDownload receives them in that form.
                    ArrayList updateFileDownUrlList = new ArrayList();
                    ArrayList updateFileSizeList = new ArrayList();

                    JSONObject jsonAll = new JSONObject(www.text, -2, false, false);
                    string lastTimeS = jsonAll["timeStr"].str;   //最后一次更新时间
                    jsonAll = jsonAll["md5List"];
                   
                    // A missing md5List starts a fresh attempt, which also counts toward the
                    // five-attempt limit.
                    if (jsonAll == null)
                    {
                        UnityEngine.Debug.Log("获取热更新文件列表失败,正在重试");
                        StartCoroutine(OnUpdateResource());
                        yield break;  
                    }

                    if (jsonAll.IsArray)
                    {
                        foreach (JSONObject obj in jsonAll.list)
                        {
                            string fileP = obj["filePath"].str; //文件路径
                            string md5 = obj["md5Value"].str; //文件MD5
                            // Doubled backslashes become single ones, then a forward-slash copy is
                            // made for the folder check and the second lookup.
                            fileP = fileP.Replace("\\\\", "\\");
                          
                            string windowsFileP = fileP.Replace("\\", "/"); //处理路径中的反道上
                            // Entries whose path would resolve outside the data folder, such as
                            // ../x, are skipped and never downloaded.
                            if (!IsPathInsideFolder(dataPath, windowsFileP))
                            {
                                Debug.LogWarning("忽略目录之外的文件:" + fileP);
                                continue;
                            }
                            string webFileSize = obj["fileSize"].str;
                            string localFileSize = null;   //本地文件大小
                            string localMd5 = null;        //本地文件MD5
                            //正在处理本地数据取值
                            if (dict.ContainsKey(fileP))
                            {
                                localFileSize = dict[fileP][0];
                                localMd5 = dict[fileP][1];
                            }
                            // Local keys keep the separators that Directory.GetFiles returned, so
                            // both spellings are tried; the forward-slash match wins when both
                            // exist.
                            if (dict.ContainsKey(windowsFileP))
                            {
                                localFileSize = dict[windowsFileP][0];
                                localMd5 = dict[windowsFileP][1];
                            }
                            // A file is fetched when it is missing locally or when its size or MD5
                            // string differs; the comparison is exact and case-sensitive.
                            if (localFileSize == null || !webFileSize.Equals(localFileSize) || !md5.Equals(localMd5))
                            {
                                // The destination is the data folder plus the path with the
                                // server's separators.
                                updateFileList.Add(dataPath + fileP);
                                // The file URL is the download base, the path with forward
                                // slashes, -_-, the MD5 and .png; for lua\a.lua with MD5 m it ends
                                // in lua/a.lua-_-m.png.
                                updateFileDownUrlList.Add(AppConst.DownFileUrl + fileP.Replace("\\", "/") + "-_-" + md5 + ".png");
                                updateFileSizeList.Add(webFileSize);
                             
                            }

                        }
                        // When nothing differs, the game starts at once, without the delay that
                        // Update would add.
                        if (updateFileList.Count == 0)
                        {
                            UnityEngine.Debug.Log("没有需要更新的文件");
                            showTop("检查完毕，快乐的游戏吧！");
                            enterGame();
                            yield break;
                        }

                        //更新服务端应用资源
                        showTop("正在下载新的游戏资源，请稍候");
                        downLoadFiles = new TeldaRexDownLoadFiles();
                        downLoadFiles.downloadStatus += downStatus;
                        // From here on, progress arrives through downStatus; this coroutine ends,
                        // and the game is entered once downStatus sees every file finished.
                        downLoadFiles.BeginDownload(updateFileDownUrlList, updateFileList, updateFileSizeList);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while parsing or comparing starts a new attempt right away, and
                    // it counts toward the limit.
                    Debug.LogError(ex.Message +ex.StackTrace);
                    showTop("出现错误，正在重试！");
                  
                   StartCoroutine(OnUpdateResource());
                }

               
            }
            else
            {
                UnityEngine.Debug.Log("获取热更新文件列表失败");
                StartCoroutine(OnUpdateResource());
                yield break;  
            }


        }

        private static bool IsPathInsideFolder(string folderPath, string relativePath)
        {
            // The root is made absolute and given a trailing separator, so folder /d does not
            // accept a sibling path such as /dx/file.
            string root = Path.GetFullPath(string.IsNullOrEmpty(folderPath) ? "." : folderPath.Replace("\\", "/"));
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            // The relative path is appended directly, so folderPath is expected to end with a
            // separator.
            string full = Path.GetFullPath((string.IsNullOrEmpty(folderPath) ? "./" : folderPath.Replace("\\", "/")) + relativePath.Replace("\\", "/"));
            // The joined path must lie strictly below the root. For folder /d/, a/b.txt resolves
            // to /d/a/b.txt and passes, ../e resolves to /e and fails, and an empty path resolves
            // to the root itself and fails.
            return full.StartsWith(root, StringComparison.Ordinal) && full.Length > root.Length;
        }

        /// <summary>
        /// //获取本地文件的MD5
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        private Dictionary<string, string[]> getAllLocalFileMap(string folderPath) { 
             Dictionary<string, string[]> dict = new Dictionary<string, string[]>();
            ArrayList urlFileList = GetAllFilesInDir(folderPath);
            for (int i = 0; i < urlFileList.Count; i++)
            {
                string filePath = (string)urlFileList[i];
                long iFileLen = new FileInfo(filePath).Length;
                // The key is the full path with every occurrence of folderPath removed, so
                // /data/lua/a.lua under /data/ becomes lua/a.lua. The value holds the length as a
                // decimal string and the MD5 from Util.md5file.
                filePath = filePath.Replace(folderPath, string.Empty);
           
                dict[filePath] = new string[2];
                dict[filePath][0] = iFileLen + string.Empty;
                string md5 = Util.md5file((string)urlFileList[i]);
                Debug.Log((string)urlFileList[i] + "----" + md5);
                dict[filePath][1] = md5;
            }
            return dict;


        }
        //返回路径下所有的文件
        public static ArrayList GetAllFilesInDir(string strBaseDir)
        {
            ArrayList allFileList = new ArrayList();
            //遍历检测目录中的文件
            GetAllDirList(strBaseDir, allFileList);
            return allFileList;
        }
        //获取文件下的所有文件
        private static void GetAllDirList(string strBaseDir, ArrayList al)
        {

            // Depth-first: a folder's files are added before its subfolders are walked, and Unity
            // .meta files are left out.
            string[] dirs = Directory.GetDirectories(strBaseDir);
            string[] files = Directory.GetFiles(strBaseDir);
            for (int i = 0; i < files.Length; ++i)
            {

                if (files[i].EndsWith(".meta"))
                    continue;  //不统计meta文件
                al.Add(files[i]);
            }
            for (int i = 0; i < dirs.Length; ++i)
            {
                GetAllDirList(dirs[i], al);
            }


        }
    }
}
