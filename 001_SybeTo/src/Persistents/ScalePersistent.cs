/*
 * Drives a scale device through a COM control that is created from its ProgID and called
 * late-bound through dynamic. The constructor creates the control and opens it using the port,
 * baud rate and optional password from the device settings. Each operation copies the control's
 * ResultCode and ResultCodeExtended into the public properties. If a call throws, the operation
 * sets resultCode to -100 with a message instead, so callers inspect resultCode after every call.
 */
using SybeTo.Global.Settings;
using System;
using System.Runtime.CompilerServices;

namespace SybeTo.Persistents
{
    public class ScalePersistent
    {
        /// <summary>
        /// GetTypeFromProgID returns null when the ProgID is not registered; CreateInstance then
        /// throws, and the constructor's catch records the failure.
        /// </summary>
        private Type ScaleType;
        /// <summary>
        /// Members are bound at runtime, so a missing or failing member throws only when it is
        /// called.
        /// </summary>
        private dynamic Scale { get; set; }

        #region [ Properties ]

        /// <summary>
        /// Holds -100 after a caught exception; otherwise it holds the value the control reported
        /// for its last call.
        /// </summary>
        public int resultCode { get; set; }

        public string resultCodeDescription { get; set; }

        #endregion [ Properties ]

        public ScalePersistent()
        {
            ScaleType = Type.GetTypeFromProgID("OPOSScale_CCO.OPOSScale");
            resultCodeDescription = "";

            try
            {
                Scale = Activator.CreateInstance(ScaleType);

                //connect.
                Connect();
            }
            catch (Exception E)
            {
                resultCode = -100;
                resultCodeDescription = "กำเนิด Scale Objects ผิดพลาด : " + E.Message;
            }
        }

        /// <summary>
        /// The finalizer closes the device if it is still open when the object is collected.
        /// </summary>
        ~ScalePersistent()
        {
            if (Scale != null)
            {
                Disconnect();
            }

            Scale = null;
        }

        #region [ Function ]

        public bool Connect()
        {
            if (Scale == null) { return false; }
            // An already open device returns true without applying the settings again.
            if (Scale.State) { return true; }

            //Set ComPort Number / Technical Types
            Scale.PortNumber = Setting.device_management.ScaleComPortName.Replace("COM", "").ToInt();
            Scale.BaudRate = Setting.device_management.ScaleBaudRate;
            Scale.DataBits = 8;

            // A password is applied only when one is configured and not blank.
            if (!string.IsNullOrWhiteSpace(Setting.device_management.ScalePassword))
            {
                var password = Setting.device_management.ScalePassword.ToInt();
                Scale.PassWord = password;
            }

            try
            {
                //open.
                Scale.Open();
                // A true result means only that Open did not throw; the device's own status stays
                // in resultCode.
                resultCode = Scale.ResultCode;
                resultCodeDescription = Scale.ResultCodeExtended;

                return true;
            }
            catch (Exception E)
            {
                resultCode = -100;
                resultCodeDescription = "Connect Scale Error : " + E.Message;
            }

            return false;
        }

        public void Disconnect()
        {
            if (Scale == null) { return; }
            if (Scale.State) { Scale.Close(); }
        }

        public void SetZero()
        {
            try
            {
                Scale.SetZero();
                resultCode = Scale.ResultCode;
                resultCodeDescription = Scale.ResultCodeExtended;
            }
            catch (Exception ex)
            {
                resultCode = -100;
                resultCodeDescription = "Set Zero Error : " + ex.Message;
            }
        }

        public void SetTare()
        {
            try
            {
                Scale.SetTare();
                resultCode = Scale.ResultCode;
                resultCodeDescription = Scale.ResultCodeExtended;
            }
            catch (Exception ex)
            {
                resultCode = -100;
                resultCodeDescription = "Set Tare Error : " + ex.Message;
            }
        }

        public decimal GetWeight()
        {
            try
            {
                //รับค่า เมื่อมีรายการส่งมาเท่านั้น.
                Scale.ReadWeight();
                resultCode = Scale.ResultCode;
                resultCodeDescription = Scale.ResultCodeExtended;

                //รับค่าล่าสุดอัตโนมัติจากการเรียก ReadWeight
                return (decimal)Scale.Weight;
            }
            catch (Exception ex)
            {
                resultCode = -100;
                resultCodeDescription = "Get Weight Error : " + ex.Message;
            }

            // A failed read also returns 0, so only a resultCode of -100 tells it apart from a
            // real zero weight.
            return 0;
        }

        #endregion [ Function ]
    }
}
