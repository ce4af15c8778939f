/*
 * Bridges a socket client and a Lua module named "Network". AddEvent and onMessage put events into
 * a static queue, and Update drains it once per frame, passing each event to the Lua function
 * OnSocket. With handlerWay 1 message buffers are passed on unchanged. With any other value the
 * first byte picks a JSON field template set by setDataDes, and DecodeData turns the rest of the
 * buffer into Lua tables. Tables built in one frame are disposed by a coroutine about one second
 * after a later Update starts it. Until setDataDes has run, every message in decode mode is logged
 * as an error and dropped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using System;

namespace LuaFramework {
    public class NetworkManager : Manager {
        /// <summary>
        /// Created lazily by the SocketClient property on first access.
        /// </summary>
        private SocketClient socket;
        /// <summary>
        /// Set to false by SendConnect and to true by Close.
        /// </summary>
        public static bool isClose = true;
        /// <summary>
        /// 1 makes Update forward raw ByteBuffers to Lua. Any other value decodes messages through
        /// dataDesArray first.
        /// </summary>
        public static int handlerWay = 1;

        /// <summary>
        /// Fetched from LuaManager on the first Update that runs in decode mode, then cached.
        /// </summary>
        private LuaInterface.LuaState lua;

        /// <summary>
        /// 存放数据的des模板
        /// </summary>
        private static JSONObject[] dataDesArray=new JSONObject[0];

        /// <summary>
        /// Holds the Lua tables created while decoding the current frame. Update hands it to
        /// disposeTable before each decode pass and starts a new list.
        /// </summary>
        List<LuaTable> tableList = new List<LuaTable>(); 

        /// <summary>
        /// Every use goes through this property, so the client exists before OnRegister,
        /// SendConnect or OnRemove is called on it.
        /// </summary>
        SocketClient SocketClient {
            get {
                if (socket == null) {
                    socket = new SocketClient();
                }
                return socket;
            }
        }

        void Awake() {
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void Init() {
            // Runs from Awake, so the client is registered before any other method of this
            // component can use it.
            SocketClient.OnRegister();
        }

        public void OnInit() {
            // Calls the Lua function Network.Start with no arguments.
            CallMethod("Start", new object[0]);
        }

        public void Unload() {
            CallMethod("Unload", new object[0]);
        }

        public void Reconnect() {
            // Unlike SendConnect, this neither resets isClose nor clears events that are still
            // queued.
            SocketClient.SendConnect();
            Debug.Log("Reconnect--------");
        }
        /// <summary>
        /// 执行Lua方法
        /// </summary>
        public object[] CallMethod(string func, params object[] args) {
            // Returns whatever the Lua function returns, through Util.CallMethod.
            return Util.CallMethod("Network", func, args);
        }


        /// <summary>
        /// FIFO shared by all instances. The key is the event id, and for message events the value
        /// is the received ByteBuffer.
        /// </summary>
        public static Queue<KeyValuePair<int, object>> sEvents = new Queue<KeyValuePair<int, object>>();
        public static void AddEvent(int _event, object data)
        {
            sEvents.Enqueue(new KeyValuePair<int, object>(_event, data));
            // Message events are not logged. Any other event is logged, together with the queue
            // size after it was added.
            if (_event != Protocal.MessagePreByte)
            {
                string log = "AddEvent " + _event + "  data size " + sEvents.Count;
                Debug.Log(log);
                LogFileManager.addLog(log);
            }
        }

        public static void onMessage(ByteBuffer data)
        {
            // Stored under MessagePreByte. Update reports it to Lua as Protocal.Message.
            NetworkManager.AddEvent(Protocal.MessagePreByte, data);
        }

        /// <summary>
        /// Builds a comma-separated list of decimal byte values: bytes {1, 200} with length 2 give
        /// "1,200,".
        /// </summary>
        private void PrintBytes(byte[] data,int length)
        {
            string returndata = string.Empty;
            for (int i = 0; i < length; i++)
            {
                returndata = returndata + data[i] + ",";
            }
            Debug.Log(returndata);
        }



        /// <summary>
        /// Drains the whole queue in order. Message events pass the buffer with Protocal.Message,
        /// and other events pass only their key.
        /// </summary>
        private void sendRawData() {
            if (sEvents.Count > 0) { //需要通知lua
                while (sEvents.Count > 0) {
                    KeyValuePair<int, object> _event = sEvents.Dequeue();
                    if (_event.Key == Protocal.MessagePreByte) {
                        ByteBuffer data = _event.Value as ByteBuffer;
                        Util.CallMethod("Network", "OnSocket", Protocal.Message, data);
                    } else {
                        Util.CallMethod("Network", "OnSocket", _event.Key);
                        Debug.Log("Socket event " + _event.Key);
                    }
                }
            }
        }

        void Update() {
            // Returning here also skips the Lua lookup and table disposal below, so tables are
            // only built and freed in decode mode.
            if (NetworkManager.handlerWay == 1)
            {
                sendRawData();
                return;
            }

            int protocal;
            if (lua == null)
            {
                var lm = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
                lua = lm.lua;
            }



            // The current list goes to the coroutine and a new list takes its place. Tables built
            // in this pass are therefore freed by a later Update, at least one second after that
            // Update starts.
            if (tableList.Count > 0)
            {
                StartCoroutine(disposeTable(tableList));
                tableList = new List<LuaTable>();
            }
            if (sEvents.Count > 0) {//需要通知lua
                while (sEvents.Count > 0) {
                    KeyValuePair<int, object> _event = sEvents.Dequeue();


                    if (_event.Key == Protocal.MessagePreByte)
                    {
                        ByteBuffer data = _event.Value as ByteBuffer;

                        // The first byte is the 1-based message type and the template data follows
                        // it. Type 0 gives index -1, which is rejected below.
                        protocal = data.ReadByte();
                        int index=protocal-1;

                        // Out-of-range types are logged, and the remaining bytes of that buffer
                        // are never read.
                        if (index < 0 || index >= dataDesArray.Length)
                        {
                            Debug.LogError("on Net Messaage data error  type is " + protocal);
                        }
                        else
                        {
                            try {

                                // Both tables are recorded in tableList before decoding, so they
                                // are disposed even if DecodeData throws partway.
                                LuaTable table = lua.newTable();
                                table["dataType"] = protocal;
                                LuaTable dataTable = lua.newTable();

                                tableList.Add(table);
                                tableList.Add(dataTable);

                                DecodeData(dataDesArray[index], data, dataTable,tableList);

                                table["data"] = dataTable;

                                // Lua receives a table of the form {dataType = type, data =
                                // decoded fields}.
                                Util.CallMethod("Network", "OnSocket", Protocal.Message, table);

                            }
                            catch (Exception e)
                            {
                                // Catches failures from decoding or from the Lua call, logs them,
                                // and dumps every byte of the buffer. The loop then continues with
                                // the next queued event.
                                Debug.LogError(e.Message + e.StackTrace);

                                PrintBytes(data.getAllBytes(), data.getAllBytes().Length);
                            }
                        }

                    }
                    else {

                        Util.CallMethod("Network", "OnSocket", _event.Key);
                        Debug.Log("Socket event " + _event.Key);
                    }
                }
            }

        }


        /// <summary>
        /// Each string is parsed as a JSONObject, and position i describes message type i+1. The
        /// new array is assigned only after every string has been parsed.
        /// </summary>
        public static void setDataDes(string[] dataDes)
        {
            JSONObject[] tempParamsArray =new JSONObject[dataDes.Length];
            for (int i=0;i<dataDes.Length;i++)
            {
                JSONObject temp = new JSONObject(dataDes[i]);
                tempParamsArray[i] = temp;
            }
            dataDesArray = tempParamsArray;
        }

        /// <summary>
        /// Reads fields from the buffer in template order, big-endian, into table. A template with
        /// a "name" key is a single field; otherwise each entry of its list is a field. Each field
        /// names its type in "name" and its key in "pname". Arrays recurse once per element, and
        /// every new table is added to tableList so disposeTable can free it.
        /// </summary>
        public static void DecodeData(JSONObject obj, ByteBuffer buffer,LuaTable table,List<LuaTable> tableList)
        {

            for (int i = 0; i < obj.list.Count; i++)
            {



                JSONObject temp = obj.list[i];//获得数据
                // For a single-field template the loop body uses obj itself and the break at the
                // end stops after one pass.
                if (obj["name"] != null)//单数据
                {
                    temp = obj;
                }

                if (temp.IsObject)
                {
                    string type = temp["name"].str;
                    string pname = temp["pname"].str;


                    // For arrays this is replaced by the element count read from the buffer. No
                    // other type reads it.
                    float length = 0;
                    if (temp["length"]!=null)
                    {
                        length = temp["length"].n;
                    }

                    
                    if (type == "number")
                    {
                        // Two bytes, big-endian: 0x01 0x2C gives 300.
                        int value = buffer.readInt16BE();
                        table[pname] = value;
                    }
                    else if (type == "float")
                    {
                        float value=buffer.readFloatBE();
                        table[pname] = value;
                    }
                    else if (type == "magicNumber")
                    {
                        // A tag byte selects the width: 1 reads a byte, 2 a 16-bit int, 3 a 32-bit
                        // int, 4 a float. Any other tag sets no key and reads nothing further.
                        int btype = buffer.ReadByte();
                        if (btype == 1)
                        {
                            table[pname] = buffer.ReadByte();
                        }
                        else if (btype == 2)
                        {
                            table[pname] = buffer.readInt16BE();
                        }
                        else if (btype == 3)
                        {
                            table[pname] = buffer.readInt32BE();
                        }
                        else if (btype == 4)
                        {
                            table[pname] = buffer.readFloatBE();
                        }
                    }
                    else if (type == "boolean")
                    {
                        // Only the value 1 gives true, and every other byte gives false.
                        int value = buffer.ReadByte();
                        if (value == 1)
                        {
                            table[pname] = true;
                        }
                        else
                        {
                            table[pname] = false;
                        }
                    }
                    else if (type == "string")
                    {
                        // A 16-bit length prefix, followed by the string that ReadString reads
                        // with that length.
                        int stringLength = buffer.readInt16BE();
                        string param = buffer.ReadString(stringLength);
                        table[pname] = param;
                    }
                    else if (type== "array")
                    {
                        JSONObject array = temp["data"];

                        // New tables come from the same Lua state as the parent table.
                        LuaState L = table.GetLuaState();

                        LuaInterface.LuaTable subTable = L.newTable();
                        tableList.Add(subTable);

                        // A count of 2 gives two element tables at Lua indices 1 and 2, each
                        // decoded with the array's "data" template.
                        length = buffer.readInt16BE();//数组的长度作为下一次的数组长度

                        for (int j = 0; j < length; j++)
                        {
                            LuaTable elementTable = L.newTable();
                            tableList.Add(elementTable);

                            DecodeData(array, buffer, elementTable, tableList);
                            subTable[j+1] = elementTable;
                        }

                         
                        // With an empty pname the array gets no key. Instead the parent table
                        // object takes over the array table's Lua reference and hands its own to the
                        // array table object, so each reference is disposed once.
                        if (pname.Equals(string.Empty))
                        {
                            // After the swap, later uses of table's wrapper point at the array,
                            // such as the "data" assignment in Update. For a message whose
                            // template is one unnamed array, "data" is then the array itself.
                            int reference = table.GetReference();
                            table.SetReference(subTable.GetReference());
                            subTable.SetReference(reference);
                        }
                        else
                        {
                            table[pname] = subTable;
                        }
                    }
                }

                if (obj["name"] != null)//单数据
                {
                    break;
                }
            }


        }

        /// <summary>
        /// WaitForSeconds uses scaled time, so while Time.timeScale is 0 this waits indefinitely.
        /// Tables are then disposed newest first, so element tables go before the tables holding
        /// them.
        /// </summary>
        IEnumerator disposeTable(List<LuaTable> tableList)
        {

            yield return new WaitForSeconds(1);

            if (tableList.Count > 0)
            {
                for (int i = tableList.Count - 1; i >= 0; i--)
                {
                    tableList[i].Dispose();
                }
                tableList.Clear();
            }
        }



        /// <summary>
        /// Reads the same wire format as DecodeData into a Dictionary instead. Arrays become
        /// 0-based lists of dictionaries. An array with an empty pname is still read from the
        /// buffer, which keeps later fields aligned, but it is not stored.
        /// </summary>
        public static void DecodeDataDict(JSONObject obj, ByteBuffer buffer, Dictionary<string,object> table)
        {
            for (int i = 0; i < obj.list.Count; i++)
            {

                JSONObject temp = obj.list[i];//获得数据
                if (obj["name"] != null)//单数据
                {
                    temp = obj;
                }

                if (temp.IsObject)
                {
                    string type = temp["name"].str;
                    string pname = temp["pname"].str;


                    float length = 0;
                    if (temp["length"] != null)
                    {
                        length = temp["length"].n;
                    }


                    if (type == "number")
                    {
                        int value = buffer.readInt16BE();
                        table[pname] = value;
                    }
                    else if (type == "float")
                    {
                        float value = buffer.readFloatBE();
                        table[pname] = value;
                    }
                    else if (type == "magicNumber")
                    {
                        int btype = buffer.ReadByte();
                        if (btype == 1)
                        {
                            table[pname] = buffer.ReadByte();
                        }
                        else if (btype == 2)
                        {
                            table[pname] = buffer.readInt16BE();
                        }
                        else if (btype == 3)
                        {
                            table[pname] = buffer.readInt32BE();
                        }
                        else if (btype == 4)
                        {
                            table[pname] = buffer.readFloatBE();
                        }
                    }
                    else if (type == "boolean")
                    {
                        int value = buffer.ReadByte();
                        if (value == 1)
                        {
                            table[pname] = true;
                        }
                        else
                        {
                            table[pname] = false;
                        }
                    }
                    else if (type == "string")
                    {
                        int stringLength = buffer.readInt16BE();
                        string param = buffer.ReadString(stringLength);
                        table[pname] = param;
                    }
                    else if (type == "array")
                    {
                        JSONObject array = temp["data"];

                        List<Dictionary<string, object>> arrayList = new List<Dictionary<string, object>>();

                        length = buffer.readInt16BE();//数组的长度作为下一次的数组长度

                        for (int j = 0; j < length; j++)
                        {
                            Dictionary<string, object> elementDict = new Dictionary<string, object>();
                            DecodeDataDict(array, buffer, elementDict);
                            arrayList.Add(elementDict);
                        }

                        if (!pname.Equals(string.Empty))
                        {
                            table[pname] = arrayList;
                        }
                    }
                }

                if (obj["name"] != null)//单数据
                {
                    break;
                }
            }


        }

        /// <summary>
        /// 开始连接
        /// </summary>
        public void SendConnect() {
            // Drops any events still queued from before this connect.
            isClose = false;
            sEvents.Clear();
            SocketClient.SendConnect();
        }

        public void SendMessage(ByteBuffer buffer)
        {
            this.SocketClient.SendMessage(buffer);
        }

        public void SendMessageStr(String message)
        {
            // Appends a fixed marker before UTF-8 encoding, and sends through WriteMessageNew
            // instead of SendMessage.
            message = message + "_teldarex_";
            byte[] bytes = System.Text.UTF8Encoding.UTF8.GetBytes(message);
            SocketClient.WriteMessageNew(bytes);
        }

        /// <summary>
        /// 关闭链接
        /// </summary>
        public void Close() {
            // OnDestroy also calls OnRemove but leaves isClose unchanged.
            isClose = true;
            SocketClient.OnRemove();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        void OnDestroy() {
            SocketClient.OnRemove();
            Debug.Log("~NetworkManager was destroy");
        }
    }
}
