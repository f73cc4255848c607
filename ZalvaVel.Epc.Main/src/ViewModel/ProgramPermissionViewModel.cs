/*
 * Holds the bindable state of the program licence panel: company details, the licence flag, the
 * remaining days, whether the renewal and verify buttons are enabled, and an operation status with
 * its text. The only linked state is between IsPermission and PermissionString, because the
 * IsPermission setter rewrites the display text each time it is assigned. Every other property
 * stores its value and notifies on its own. CompanyId is a plain auto-property and raises no
 * change notification.
 */
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;
using System.Windows;
using ZalvaVel.Epc.Main.Views;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Infrastructure;

namespace ZalvaVel.Epc.Main.ViewModel
{
	/// <summary>
	/// 程序许可VM
	/// </summary>
	public class ProgramPermissionViewModel:NotificationObject
	{
		public string CompanyId { get; set; }
		private string _CompanyName;

		/// <summary>
		/// 公司名
		/// </summary>
		public string CompanyName
		{
			get { return _CompanyName; }
			set { _CompanyName = value; RaisePropertyChanged("CompanyName"); }
		}
		private string _Contacts;
		/// <summary>
		/// 联系人
		/// </summary>
		public string Contacts
		{
			get { return _Contacts; }
			set { _Contacts = value; RaisePropertyChanged("Contacts"); }
		}
		private string _ContactNumber;
		/// <summary>
		/// 联系电话
		/// </summary>
		public string ContactNumber
		{
			get { return _ContactNumber; }
			set { _ContactNumber = value; RaisePropertyChanged("ContactNumber"); }
		}
		private bool _IsPermission;
		/// <summary>
		/// 是否许可
		/// </summary>
		public bool IsPermission
		{
			get { return _IsPermission; }
			set {
				_IsPermission = value; RaisePropertyChanged("IsPermission");
				// The text is refreshed on every assignment, even when the value is unchanged:
				// true gives "已经许可" and false gives "未许可". It is set after IsPermission has
				// already notified, so the two notifications arrive in that order.
				PermissionString = IsPermission ? "已经许可" : "未许可";
			}
		}
		/// <summary>
		/// This default matches the initial false value of IsPermission, because the IsPermission
		/// setter never runs until something assigns it.
		/// </summary>
		private string _PermissionString = "未许可";
		/// <summary>
		/// 是否许可字符
		/// </summary>
		public string PermissionString
		{
			get { return _PermissionString; }
			set { _PermissionString = value; RaisePropertyChanged("PermissionString"); }
		}
		/// <summary>
		/// This is a plain integer with no range check; the code does not stop it from going
		/// negative.
		/// </summary>
		private int _RemainPermissionDays;
		/// <summary>
		/// 剩余天数
		/// </summary>
		public int RemainPermissionDays
		{
			get { return _RemainPermissionDays; }
			set { _RemainPermissionDays = value; RaisePropertyChanged("RemainPermissionDays"); }
		}
		private bool _IsRenewalBNEnabled;
		/// <summary>
		///续期按钮可用性
		/// </summary>
		public bool IsRenewalBNEnabled
		{
			get { return _IsRenewalBNEnabled; }
			set
			{
				_IsRenewalBNEnabled = value;
				RaisePropertyChanged("IsRenewalBNEnabled");
			}
		}
		private bool _IsVerifyBNEnabled;
		/// <summary>
		///认证按钮可用性
		/// </summary>
		public bool IsVerifyBNEnabled
		{
			get { return _IsVerifyBNEnabled; }
			set
			{
				_IsVerifyBNEnabled = value;
				RaisePropertyChanged("IsVerifyBNEnabled");
			}
		}
		/// <summary>
		/// OperateStatus is kept separately from OperatingString; setting one does not change the
		/// other.
		/// </summary>
		private int _OperateStatus;
		/// <summary>
		/// 操作状态
		/// </summary>
		public int OperateStatus
		{
			get { return _OperateStatus; }
			set { _OperateStatus = value; RaisePropertyChanged("OperateStatus"); }
		}
		private string  _OperatingString;
		/// <summary>
		/// 操作内容
		/// </summary>
		public string OperatingString
		{
			get { return _OperatingString; }
			set { _OperatingString = value; RaisePropertyChanged("OperatingString"); }
		}
	}
}
