/*
 * A Unity component that keeps a WebSocket4Net connection and passes its events to the game
 * through the frame loop. Start builds a socket for ServerAdress, attaches the handlers and opens
 * it. The handlers only set flags or queue text under a lock, and Update then raises onError,
 * onOpen, onClose and messageReceive. When the connection closes and auto-reconnect is on, a
 * coroutine disposes the socket and runs Start again after one second, unless the game itself
 * called close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WebSocket4Net;
using System.IO;
using SuperSocket.ClientEngine;

namespace LuaFramework
{
public class TeldaRexWebSocket : MonoBehaviour {
    WebSocket4Net.WebSocket websocket;
    private ArrayList messageList = new ArrayList();
    public delegate void onMessage(string message);
    public onMessage messageReceive;
    public String ServerAdress = "ws://127.0.0.0:8888";
    private bool autoReconnect = false;
    public onEvent onClose;
    public onEvent onError;
    public onEvent onOpen;
    /// <summary>
    /// Set by close so that the close event it causes does not trigger a reconnect.
    /// </summary>
    private bool closeByUser = false;
    /// <summary>
    /// Guards reConnect so that repeated close events start only one reconnect coroutine at a time.
    /// </summary>
    private bool isReconnecting = false;
    public delegate void onEvent();

    /// <summary>
    /// ServerAdress is read only in Start, so a new address takes effect at the next Start,
    /// including one run by a reconnect.
    /// </summary>
    public void setServerAddress(String serverAddress, bool autoReconnect)
    {
        this.ServerAdress = serverAddress;
        this.autoReconnect = autoReconnect; 
    }

	// Use this for initialization
	void Start () {
	
        // A new socket is built on every Start, including reconnects, so the handlers are attached
        // only to the fresh instance.
        websocket = new WebSocket4Net.WebSocket(ServerAdress);

        websocket.Opened += new EventHandler(websocket_Opened);

        websocket.Error += new EventHandler<SuperSocket.ClientEngine.ErrorEventArgs>(websocket_Error);

        websocket.Closed += new EventHandler(websocket_Closed);

        websocket.MessageReceived += new EventHandler<MessageReceivedEventArgs>(websocket_MessageReceived);

        websocket.DataReceived += new EventHandler<DataReceivedEventArgs>(websocket_DataReceived);

        websocket.Open();
	}

    public void close()
    {
        closeByUser = true;
        this.websocket.Close();
        this.websocket.Dispose();
    }


    public void sendMessage(String message) {
        // Messages sent while the socket is connecting, closing or closed are dropped without
        // notice.
        if (websocket.State == WebSocketState.Open)
        { 
          websocket.Send(message);
        }

    }

    /// <summary>
    /// Each flag records that its event fired at least once since the last frame; Update clears it
    /// and raises the matching delegate once.
    /// </summary>
    bool errorB = false, closeB = false, openB = false;
    private void websocket_Opened(object sender, EventArgs e)
    {
        
        openB = true;
    }

    private void websocket_MessageReceived(object sender, MessageReceivedEventArgs e)
    {
        String message = e.Message;

        lock (messageList)
        {
            this.messageList.Add(message);
        }
    }

    private void websocket_DataReceived(object sender, DataReceivedEventArgs e)
    {
        // Binary frames are only logged; nothing about them reaches messageReceive.
        Debug.Log("TeldaRexWebSocket  websocket_MessageReceived ");
    }

    public void reConnect() {
        if (!isReconnecting)
        {
            isReconnecting = true;
            StartCoroutine(reConnectCor());
        }
    }
    IEnumerator reConnectCor() {
        yield return new WaitForSeconds(1);
        // Cleared after the wait, so a later close can schedule another attempt even if this one
        // fails.
        isReconnecting = false;
        if (websocket.State != WebSocketState.Closed)
        {
            websocket.Close();
        }
        websocket.Dispose();
        Debug.Log("wesocket reconnect");
        Start();
    }

    private void websocket_Closed(object sender, EventArgs e)
    {
        closeB = true;
    }

    private void websocket_Error(object sender, SuperSocket.ClientEngine.ErrorEventArgs e)
    {
        Debug.Log("TeldaRexWebSocket  error " + e.Exception.Message+"  "+e.Exception.StackTrace);
        errorB = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (errorB)
        {
            errorB = false;
            if (onError != null)
            {
                onError();
            }

        }
        if (openB)
        {
            openB = false;
            if (onOpen != null)
            {
                onOpen();
            }
        }
        if (closeB)
        {
            closeB = false;
            if (onClose != null)
            {
                onClose();
            }
            if (autoReconnect && !closeByUser)
            {
                reConnect();
            }
        }
            // The queue is drained under the same lock the socket handler uses to add to it. A
            // callback that throws is logged and the rest of the batch is still delivered, then
            // the whole batch is cleared.
            lock (messageList)
            {

                for (int i = 0; i < messageList.Count; i++)
                {
                    try
                    {

                        if (messageReceive != null)
                        {
                            messageReceive((String)messageList[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.Log(ex.Message + "   " + ex.StackTrace);
                    }
                }
                messageList.Clear();
            }
    }

    void OnDestroy() {
        // Destroying the component closes the socket as a user close, so no reconnect follows.
        close();
        Debug.Log("TeldarexWebSocket was destroy");
    }
}
}
