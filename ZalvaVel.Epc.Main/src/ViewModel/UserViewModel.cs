/*
 * Holds the bindable form state for a single user: contact fields, passwords, the role list and
 * the selected role, and flags for password visibility and whether the phone and role fields are
 * enabled. GetUserRoles loads the roles on a background task, changes RoleList only through the UI
 * dispatcher, and then selects the role that matches RoleId. Because of this, RoleId must be set
 * before GetUserRoles is called for the right role to be selected. For the Boss role, a new entry
 * is created, made the selection and inserted first in the list.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure;

namespace ZalvaVel.Epc.Main.ViewModel
{
	public class UserViewModel:NotificationObject
	{
		public UserViewModel()
		{
			RoleList = new ObservableCollection<RoleSimpleModel>();
		}

		public ObservableCollection<RoleSimpleModel> RoleList { get; set; }
		private RoleSimpleModel selRole;

		public RoleSimpleModel SelRole
		{
			get { return selRole; }
			set { selRole = value;
			RaisePropertyChanged("SelRole");
			}
		}


		/// <summary>
		/// Password fields start hidden; the create flow in UserManagerViewModel makes them
		/// visible.
		/// </summary>
		private Visibility passwordVisible = Visibility.Collapsed;

		public Visibility PasswordVisible
		{
			get { return passwordVisible; }
			set
			{
				passwordVisible = value;
				RaisePropertyChanged("PasswordVisible");
			}
		}

		private long id;

		public long ID
		{
			get { return id; }
			set
			{
				id = value;
				RaisePropertyChanged("ID");
			}
		}

		private string pwd1;

		public string Pwd1
		{
			get { return pwd1; }
			set
			{
				pwd1 = value;
				RaisePropertyChanged("Pwd1");
			}
		}

		private string pwd2;
		public string Pwd2
		{
			get { return pwd2; }
			set { pwd2 = value;
			RaisePropertyChanged("Pwd2");
			}
		}


		private string userName;

		public string UserName
		{
			get { return userName; }
			set { userName = value;
			RaisePropertyChanged("UserName");
			}
		}

		private int roleId;

		public int RoleId
		{
			get { return roleId; }
			set { roleId = value;
			RaisePropertyChanged("RoleId");
			}
		}

		private string phone;

		public string Phone
		{
			get { return phone; }
			set { phone = value;
			RaisePropertyChanged("Phone");
			}
		}

		private string qq;

		public string QQ
		{
			get { return qq; }
			set { qq = value;
			RaisePropertyChanged("QQ");
			}
		}

		private string email;

		public string Email
		{
			get { return email; }
			set { email = value;
			RaisePropertyChanged("Email");
			}
		}

		private string weixin;

		public string WeiXin
		{
			get { return weixin; }
			set { weixin = value;
			RaisePropertyChanged("WeiXin");
			}
		}

		/// <summary>
		/// The phone field starts enabled and the role field starts disabled; CreateNew turns the
		/// role field on.
		/// </summary>
		private bool phoneIsEnabled = true;

		public bool PhoneIsEnabled
		{
			get { return phoneIsEnabled; }
			set { phoneIsEnabled = value;
			RaisePropertyChanged("PhoneIsEnabled");
			}
		}

		private bool roleIsEnabled;

		public bool RoleIsEnabled
		{
			get { return roleIsEnabled; }
			set { roleIsEnabled = value;
			RaisePropertyChanged("RoleIsEnabled");
			}
		}

		/// <summary>
		/// 得到用户的角色集合
		/// </summary>
		public void GetUserRoles()
		{
			System.Threading.Tasks.Task.Factory.StartNew(() =>
			{
				// The clear is synchronous, so it finishes before the new roles are added. This
				// keeps old entries from mixing with the new ones.
				Global.Instance.UIDispatcher.Invoke(new Action(() =>
				{
					RoleList.Clear();
				}));

				var roleModels = BaseWcfDataLoader.Instance.GetRoles();
				// A null or empty result leaves RoleList empty and SelRole unchanged.
				if (roleModels != null && roleModels.Count > 0)
				{
					foreach (var item in roleModels)
					{
						Global.Instance.UIDispatcher.Invoke(new Action(() =>
						{
							RoleList.Add(new RoleSimpleModel()
							{
								id = item.id,
								name = item.name,
								is_active = item.is_active,
								system_name = item.system_name
							});
						}));
					}
					if (RoleId == (int)UserRole.Boss)
					{
						// Here SelRole is the newly built object and not an item from the list.
						// Inserting that same instance at index 0 makes the selection refer to an
						// item that is actually in RoleList.
						SelRole = new RoleSimpleModel() { id = (int)UserRole.Boss, name = "超级管理员" };
						Global.Instance.UIDispatcher.Invoke(new Action(() =>
						{
							RoleList.Insert(0, SelRole);
						}));
					}
					else
					{
						// This runs after all the synchronous Invoke calls have completed, so the
						// list is complete. FirstOrDefault gives null when no listed role has the
						// id in RoleId.
						SelRole = RoleList.FirstOrDefault(P => P.id == RoleId);
					}
				}
			});
		}
	}
}
