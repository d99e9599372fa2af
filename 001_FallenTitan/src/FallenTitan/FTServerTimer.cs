/*
 * Keeps a client-side estimate of server time and runs callbacks on two kinds of schedule: every N
 * seconds of frame time, or when the server's time of day passes a set moment. A heartbeat reply
 * anchors a millisecond clock to the local real-time counter, and a burst of up to three test
 * messages averages the round trip into a latency value. RegisterMessageHandler must run first,
 * since it installs the message handler and a 10-second clock that asks the server for its date.
 * Update must be called every frame to move the server date forward and tick the clock callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.IO;
using ZalveFen;
namespace FallenTitan
{
    public delegate void onTimeFunction(); 
    /// <summary>
    /// Counts up in seconds and invokes m_fun each time the count passes the period m_clockTime.
    /// </summary>
    class timer
    {
        public float m_currentTime;
        public int m_clockTime;
        public onTimeFunction m_fun;
        public timer(int clock, onTimeFunction fun)
        {
            m_currentTime = 0;
            m_clockTime = clock;
            m_fun = fun;
        }
        /// <summary>
        /// Adds one frame's time and fires at most once per call, keeping the overshoot. Example:
        /// period 10, count 9.8, add 0.5 gives 10.3, which is over 10, so the count becomes 0.3,
        /// the callback runs and true is returned. A single add of 25 also fires only once and
        /// leaves 15, so the next call fires again. A null m_fun still advances and wraps the
        /// count.
        /// </summary>
        public bool addtime(float time)
        {
            m_currentTime += time;
            if (m_currentTime > m_clockTime)
            {
                m_currentTime -= m_clockTime;
                if (m_fun != null)
                    m_fun();
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// 服务器时间业务
    /// </summary>
    public class FTServerTimer
    {
        /// <summary>
        /// A time-of-day trigger. m_time is compared against DateTime.TimeOfDay of the tracked
        /// server date.
        /// </summary>
        public class TimerFun
        {
            public System.TimeSpan m_time;
            public onTimeFunction m_fun;
            public TimerFun(TimeSpan time,onTimeFunction fun)
            {
                m_time = time;
                m_fun = fun;
            }
        }
        #region _option of the server time
        /// <summary>
        /// Server millisecond time taken from the last heartbeat reply, paired with recordLocal,
        /// the local real time in seconds when that reply arrived.
        /// </summary>
        private long record;
        private float recordLocal;
        /// <summary>
        /// Round-trip samples gathered by GM_WEBTEST replies, up to LatencyGetTimes, then averaged
        /// into latency and cleared.
        /// </summary>
        private List<long> mLatencys = new List<long>();        // latency between client and server
        public long latency = 0;
        #endregion

        private List<TimerFun> m_registerTimeFun;
        private List<timer> m_registerColockFun;
        private DateTime m_ServerDateTime;
        private float m_lastServerTickCount;
        /// <summary>
        /// Real time of the last check-time reply. checkHeartTime measures the silence since this
        /// moment.
        /// </summary>
        private float m_lastServerTickCountOnce;
        private TimeSpan m_LastTime = new TimeSpan(0);
        #region _handle message
        private static FTServerTimer mInstance = new FTServerTimer();
        private static readonly int LatencyGetTimes = 3;
        private static int[] COMMANDS = new int[] {
		    (int)GameMessage.GM_HEARTBEAT_MESSAGE,
		    (int)GameMessage.GM_WEBTEST_MESSAGE,
            (int)GameMessage.GM_CHECKTIME_RETURN
	    };
        public FTServerTimer()
        {
            record = -1;
            recordLocal = -1;

            latency = 0;
            m_ServerDateTime = System.DateTime.Now;
            m_lastServerTickCountOnce = Time.realtimeSinceStartup;
            m_registerTimeFun = new List<TimerFun>();
            m_registerColockFun = new List<timer>();
        }

        /// <summary>
        /// Extrapolates server milliseconds from the heartbeat anchor. Example: record 5000 and
        /// recordLocal 10.0; at a real time of 12.5 this gives 5000 + 2500 = 7500.
        /// </summary>
        public long now
        {
            get
            {
                return record + (long)((realTime() - recordLocal) * 1000);
            }
        }

        /// <summary>
        /// Adds half the averaged round trip, treating it as the one-way delay. A latency of 50
        /// adds 25 ms.
        /// </summary>
        public long nowServer
        {
            get
            {
                return now + latency / 2;
            }
        }
        private float realTime()
        {
            return Time.realtimeSinceStartup;
        }
        public static FTServerTimer Instance()
        {
            return mInstance;
        }

        /// <summary>
        /// Advances the server date by real elapsed time, which can fire time-of-day triggers, and
        /// then ticks the periodic clocks with Time.deltaTime.
        /// </summary>
        public void Update()
        {
            updateServerTime();
            updateColckFun();
			m_LastTime = System.DateTime.Now.TimeOfDay;
        }

        /// <summary>
        /// 注册
        /// </summary>
        public void RegisterMessageHandler()
        {
            FTGameClient gameClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (gameClient != null)
            {
                gameClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            }

            // Adds a 10-second periodic clock, so calling this twice adds a second, duplicate
            // request timer.
            registerClockFun(10, new onTimeFunction(requestServerDateTime));
        }
        /// <summary>
        /// Sends a heartbeat with time_t 0. Its reply is handled in OnRecvMessage, which sets the
        /// time anchor and starts latency sampling.
        /// </summary>
        public void adjustServerTime()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client != null)
            {
                PBMessage.GM_ServerTime_t device = new PBMessage.GM_ServerTime_t();
                device.time_t = 0;
                client.SendProtoBuf((int)GameMessage.GM_HEARTBEAT_MESSAGE, device);
            }
        }
        /// <summary>
        /// 请求与服务器的延迟
        /// </summary>
        private void SendGetLatency()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client == null)
            {
                return;
            }

            PBMessage.GM_ServerTime_t device = new PBMessage.GM_ServerTime_t();
            // Stamps the outgoing test message with the current now, so the reply can be timed
            // against a later now.
            device.time_t = now;
            client.SendProtoBuf((int)GameMessage.GM_WEBTEST_MESSAGE, device);
        }

        /// <summary>
        /// Echo path for an incoming test packet: it re-stamps the packet's time_t with this side's
        /// now, serializes it into a fresh byte array and sends it back to the packet's player and
        /// server ids.
        /// </summary>
        private void SendGetLatency(FTGameClient client, GTNetPacket packet)
        {
            PBMessage.GM_ServerTime_t device = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ServerTime_t>(packet);
            device.time_t = now;

            using (MemoryStream re = new MemoryStream())
            {
                new PBMessageSerializer().Serialize(re, device);
                byte[] bytes = re.ToArray();
                byte[] msgbytes = new byte[bytes.Length];
                System.Buffer.BlockCopy(bytes, 0, msgbytes, 0, bytes.Length);

                client.SendMessage((int)GameMessage.GM_WEBTEST_MESSAGE, msgbytes, packet.playerId, (uint)packet.serverId);
            }
        }

        private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
        {
            GameMessage command = (GameMessage)packet.command;
            switch (command)
            {
                case GameMessage.GM_HEARTBEAT_MESSAGE:
                    {
                        PBMessage.GM_ServerTime_t device = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ServerTime_t>(packet);
                        record = device.time_t;
                        recordLocal = realTime();

                        // Latency sampling runs only while fewer than three samples are held, so
                        // each heartbeat starts or continues a burst instead of adding to a full
                        // set.
                        if (mLatencys.Count < LatencyGetTimes)
                            SendGetLatency();
                    }
                    break;

                case GameMessage.GM_WEBTEST_MESSAGE:
                    {
                        PBMessage.GM_ServerTime_t device = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ServerTime_t>(packet);
                        // The round trip is the current now minus the time_t carried in the reply.
                        mLatencys.Add(now - device.time_t);

                        // Chains the next request until three samples exist, then averages them
                        // with integer division: 40, 60 and 50 give 150 / 3 = 50. Clearing the
                        // list lets the next heartbeat start a new burst.
                        if (mLatencys.Count < LatencyGetTimes)
                            SendGetLatency();
                        else
                        {
                            long total = 0;
                            foreach (long latency in mLatencys)
                            {
                                total += latency;
                            }

                            latency = total / mLatencys.Count;
                            mLatencys.Clear();
                        }
                    }
                    break;

                case GameMessage.GM_CHECKTIME_RETURN:
                    {
                        processCheckServerDataTime(packet);
                    }
                    break;
            }
        }
        #endregion
        #region 获得服务器的时间并进行校准
        /// <summary>
        /// 请求服务器的时间
        /// </summary>
        public void requestServerDateTime()
        {
            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client == null)
            {
                return;
            }
            client.SendMessageEmpty((int)GameMessage.GM_CHECKTIME_REQUEST);
        }
        /// <summary>
        ///接受到信息
        /// </summary>
        /// <param name="packet">Packet.</param>
        protected void processCheckServerDataTime(GTNetPacket packet)
        {
            PBMessage.GM_CheckTime ms = FTGameClient.DeserializeProtoBuf<PBMessage.GM_CheckTime>(packet);
            if (ms == null)
            {
                return;
            }
            System.DateTime dt_1970 = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            TimeSpan lastTime = m_ServerDateTime.TimeOfDay;
            m_ServerDateTime = dt_1970.AddSeconds(ms.timet);
            m_lastServerTickCount = Time.realtimeSinceStartup;
            m_lastServerTickCountOnce = m_lastServerTickCount;
            TimeSpan currentTime = m_ServerDateTime.TimeOfDay;
            foreach (TimerFun tf in m_registerTimeFun)
            {
                if (lastTime <= tf.m_time)
                {
                    if (currentTime > tf.m_time)
                        if (tf.m_fun != null)
                            tf.m_fun();
                }

            }
        }
        /// <summary>
        /// 获取当前的服务器的date类型
        /// </summary>
        /// <returns>The server data time.</returns>
        public System.DateTime getServerDataTime()
        {
            return m_ServerDateTime;
        }
        /// <summary>
        /// 更新服务器的时间
        /// </summary>
        private void updateServerTime()
        {
            float offset = Time.realtimeSinceStartup - m_lastServerTickCount;
            m_lastServerTickCount = Time.realtimeSinceStartup;
            TimeSpan beginTime = m_ServerDateTime.TimeOfDay;
            m_ServerDateTime = m_ServerDateTime.AddSeconds(offset);
            TimeSpan curTime = m_ServerDateTime.TimeOfDay;
            foreach (TimerFun tf in m_registerTimeFun)
            {
                if (beginTime <= tf.m_time)
                {
                    if (curTime > tf.m_time)
                        if (tf.m_fun != null)
                            tf.m_fun();
                }

            }
        }
        /// <summary>
        /// 注册固定时间方法
        /// </summary>
        /// <param name="time"></param>
        /// <param name="fun"></param>
        public bool registerServerDateTimeFun(TimeSpan time, onTimeFunction fun)
        {
            if (fun == null)
            {
                return false;
            }
            TimerFun newtf = new TimerFun(time,fun);
            m_registerTimeFun.Add(newtf);
            return true;
        }
        /// <summary>
        /// 反注册
        /// </summary>
        /// <param name="fun"></param>
        /// <returns></returns>
        public bool unregisterServerDateTime(onTimeFunction fun)
        {
            if (m_registerTimeFun == null)
            {
                return false;
            }
            for (int i = m_registerTimeFun.Count - 1; i >= 0; i--)
            {
                if (m_registerTimeFun[i].m_fun == fun)
                {
                    m_registerTimeFun.RemoveAt(i);
                }
            }
            return true;
        }
        
        #endregion
        #region 注册时钟方法

        /// <summary>
        /// 注册时钟函数
        /// </summary>
        /// <param name="second">时钟周期(秒)</param>
        /// <param name="fun">方法</param>
        public bool registerClockFun(int second, onTimeFunction fun)
        {
            if (fun == null)
            {
                return false;
            }
            m_registerColockFun.Add(new timer(second, fun));
            return true;
        }

        /// <summary>
        /// 反注册时钟函数
        /// </summary>
        /// <param name="callback"></param>
        public void unregisterClockFun(onTimeFunction callback)
        {
            if (callback == null)
            {
                return;
            }
            foreach (timer t in m_registerColockFun)
            {
                if (t.m_fun == callback)
                    t.m_fun = null;
            }
        }

        /// <summary>
        /// 时钟函数调用
        /// </summary>
        private void updateColckFun()
        {
            float time = Time.deltaTime;
            foreach (timer t in m_registerColockFun)
            {
                t.addtime(time);
            }
        }

        /// <summary>
        /// 检测拿到网络数据的时间如果过长 则断开链接
        /// </summary>
        private void checkHeartTime()
        {
            GTScene curScene = FTSceneManager.GetManager().getMainScene();
			if (curScene == null)
			{
				m_lastServerTickCountOnce = Time.realtimeSinceStartup;
				return;
			}
            if (curScene.GetType() != typeof(FTSceneMain))
            {
                m_lastServerTickCountOnce = Time.realtimeSinceStartup;
                return;
            }
            if (Time.realtimeSinceStartup - m_lastServerTickCountOnce < 60)
            {
                return;
            }

            FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
            if (client == null || !client.IsConnected())
            {
                m_lastServerTickCountOnce = Time.realtimeSinceStartup;
                return;
            }
            Helper.LogError("Time Out  Auto Disconnect");
            client.needClose = true;
            m_lastServerTickCountOnce = Time.realtimeSinceStartup;

        }
        #endregion
    }
}
