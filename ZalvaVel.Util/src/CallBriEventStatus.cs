/*
 * Enumerates sixteen event statuses with explicit values 0 through 15, so each name maps to a
 * fixed integer when cast or stored.
 */
using System.Windows.Forms;

namespace ZalvaVel.Util
{
	#region -- Define Enumeration CallBriEventStatus --
	public enum CallBriEventStatus
	{
		None=0,
		PhoneHook=1,
		PhoneCallIn=2,
		CallInGetCallID=3,
		PhoneDial=4,
		DialEnd=5,
		RingBack=6,
		DialTone=7,
		OtherBusy=8,
		MissedCall=9,
		PhoneHang=10,
		RemoteHang=11,
		GetDTMFChar=12,
		DeviceError=13,
		DeviceOpened=14,
		DeviceClosed=15
	}

	#endregion
}
