/*
 * Single persistent component that passes platform actions (init, login, account switch, payment,
 * exit, extended data) to a channel SDK and hands incoming string messages to it. Every SDK call
 * is skipped when the config key isShowChannel is "false". The SDK is created only in init and
 * only for the UC platform, so before init or on other platforms these calls do nothing.
 * adShowVideo and adCallBack turn ApplicationControl.ignorePause on and off around an ad video.
 */
using UnityEngine;
using pritanex.game;


    public class PlatformMessageHandle : MonoBehaviour
    {
        private static PlatformMessageHandle _instance = null;
        private IPlatformSDK currentPlatformSDK = null;  
        private PlatformXiaoMiAdSdk currentAdSDK = null;

		public string orderId;
		public string productCode;
        /// <summary>
        /// Creates a GameObject kept across scene loads if none exists; AddComponent runs Awake,
        /// which also sets _instance.
        /// </summary>
        public static PlatformMessageHandle current
        {
            get
            {
                if (_instance == null)
                {
                    GameObject obj = new GameObject("PlatformMessageHandle");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<PlatformMessageHandle>();
                }

                return _instance;
            }
        }
        
        public IPlatformSDK GetPlatformSdk
        {
            get { return currentPlatformSDK; }
        }

        void Awake()
        {
            _instance = this;
        }

        void OnDestroy()
        {
            // Cleared so the next access to current builds a new object.
            _instance = null;
        }

    /// <summary>
    /// Only the exact string "false" turns the channel off; any other value returns true.
    /// </summary>
    public bool isShowChannel()
    {
        string str = ParseConfig.getValueByKey("isShowChannel");
        if (str == "false")
        {
            return false;           
        }

        return true;
    }

        public void init()
        {
            if (!isShowChannel())
            {
                return;
            }
            // Must run before login, payment and the other calls, which do nothing while
            // currentPlatformSDK is null.
            if (GameControl.currentPlatform == PlatformType.UC)
            {
                currentPlatformSDK = new PlatformUCGameSDK();
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.init();
            }
        }
        public void adShowVideo()
        {
            ApplicationControl.ignorePause = true;
        }
        public void login()
        {
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.login();
            }
        }
        public void switchAccount()
        {
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.switchAccount();
            }
        }
        public void payment(string orderId,string productCode,int rmb)
        {
			// The order id and product code are stored even when the channel is off.
			this.orderId=orderId;
			this.productCode=productCode;
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.payment(orderId, productCode, rmb);
            }
        }
        public void exit()
        {
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.exit();
            }
        }


        public void platformMessageCallBack(string data)
        {
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.handleMessage(data);
            }
        }

        //签名之后需要在服务端验证的数据
        public void platformMessageIAPExternalCall(string data)
        {
            if (!isShowChannel())
            {
                return;
            }
            if (currentPlatformSDK != null)
            {
                currentPlatformSDK.IAPCallBack(data);
            }
        }

        public void adCallBack(string data)
        {
            // Only "finish" has an effect: it clears ignorePause whether or not the channel is
            // shown.
            if (!isShowChannel() && data != "finish")
            {
                return;
            }
            if (data == "finish")
            {
                ApplicationControl.ignorePause = false;
            }
        }

        public void submitExtendData()
        {
            if (!isShowChannel())
            {
                return;
            }
            if (GameControl.currentPlatform == PlatformType.UC && currentPlatformSDK != null)
            {
                // The cast is guarded by the UC platform check, the only case where init creates
                // this SDK type.
                PlatformUCGameSDK pi = (PlatformUCGameSDK)currentPlatformSDK;
                if (pi != null)
                {
                    pi.submitExtendData();
                }
            }
        }
    }
