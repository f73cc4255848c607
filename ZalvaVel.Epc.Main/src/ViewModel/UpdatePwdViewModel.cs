/*
 * Holds the bindable state of a password-change form: three password strings and three message
 * panels for success, failure and validation. Every setter stores the value and raises
 * PropertyChanged, with no checks of its own. All three panels start collapsed, and code outside
 * this class decides when to show them.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.Main.ViewModel
{
	/// <summary>
	/// 更新密码VM
	/// </summary>
	public class UpdatePwdViewModel:NotificationObject
	{
		private Visibility successfulVisible = Visibility.Collapsed;
		public Visibility SuccessfulVisible
		{
			get { return successfulVisible; }
			set { successfulVisible = value; RaisePropertyChanged("SuccessfulVisible"); }
		}
		private Visibility faileVisible = Visibility.Collapsed;
		public Visibility FaileVisible
		{
			get { return faileVisible; }
			set { faileVisible = value; RaisePropertyChanged("FaileVisible"); }
		}

		private Visibility validateVisible = Visibility.Collapsed;
		public Visibility ValidateVisible
		{
			get { return validateVisible; }
			set { validateVisible = value; RaisePropertyChanged("ValidateVisible"); }
		}

		private string pwd1;

		public string Pwd1
		{
			get { return pwd1; }
			set { pwd1 = value; RaisePropertyChanged("Pwd1"); }
		}
		private string pwd2;

		public string Pwd2
		{
			get { return pwd2; }
			set { pwd2 = value; RaisePropertyChanged("Pwd2"); }
		}
		private string pwd3;

		public string Pwd3
		{
			get { return pwd3; }
			set { pwd3 = value; RaisePropertyChanged("Pwd3"); }
		}
	}
}
