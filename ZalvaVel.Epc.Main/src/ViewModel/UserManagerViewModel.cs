/*
 * Backs the user management screen: the user list, the selected user, and commands for creating,
 * deleting and resetting the password of a user. LoadAllUsers fetches users on a background task
 * and sends every change to the collection through the UI dispatcher. Each command opens a
 * PopWindow dialog whose confirm callback calls BaseWcfDataLoader. On a "1" status the callback
 * updates Users locally instead of reloading, and any other result shows the server's message.
 * Delete and reset refuse a user whose role is Boss.
 */
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Main.Modules;
using ZalvaVel.Epc.Main.Views;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows;
namespace ZalvaVel.Epc.Main.ViewModel
{
	public class UserManagerViewModel : NotificationObject
	{
		private SysUserModel curUser;
		private Visibility queryUcVisible = Visibility.Collapsed;
		public UserManagerViewModel()
		{
			// Commands are built once here and bound directly to the methods below.
			Users = new ObservableCollection<SysUserModel>();
			CreateNewCmd = new DelegateCommand(CreateNew);
			DeleteCmd = new DelegateCommand(Delete);
			ResetPasswordCmd = new DelegateCommand(ResetPassword);
		}

		public ICommand CreateNewCmd { get; set; }

		public ICommand DeleteCmd { get; set; }

		public ICommand ResetPasswordCmd { get; set; }

		public ObservableCollection<SysUserModel> Users { get; set; }

		public SysUserModel CurUser
		{
			get { return curUser; }
			set
			{
				curUser = value;
				RaisePropertyChanged("CurUser");
			}
		}

		public Visibility QueryUcVisible
		{
			get { return queryUcVisible; }
			set
			{
				queryUcVisible = value;
				RaisePropertyChanged("QueryUcVisible");
			}
		}
		public void LoadAllUsers()
		{
			Task.Factory.StartNew(() =>
			{
				// The loading panel is shown from the background thread. The finally block hides
				// it again whether the load succeeds or throws.
				QueryUcVisible = Visibility.Visible;
				try
				{
					Global.Instance.UIDispatcher.Invoke(new Action(() =>
					{
						// An ObservableCollection bound to WPF controls must be changed on the
						// dispatcher thread, so the clear and each add are marshalled there.
						Users.Clear();
					}));

					var userModels = BaseWcfDataLoader.Instance.GetAllUesr();
					if (userModels != null && userModels.Count > 0)
					{
						foreach (var item in userModels)
						{
							Global.Instance.UIDispatcher.Invoke(new Action(() =>
							{
								// No is computed inside the dispatcher call, so rows are numbered
								// from 1 in arrival order: the first user gets 1 and the second
								// gets 2.
								Users.Add(new SysUserModel()
								{
									No = Users.Count + 1,
									ID = item.Id,
									Email = item.UserEmail,
									QQ = item.UserQQ,
									Phone = item.UserPhone,
									RoleId = item.UserRole,
									RoleName = item.UserRoleName,
									RegisterTime = item.RegisterTime,
									UserName = item.UserName,
									WeiXin = item.UserWX
								});
							}));
						}
					}
				}
				catch (Exception exception)
				{
					// On an error the exception is only logged, and the list keeps whatever rows
					// were added before the failure.
					Logger.Error("LoadAllUsers", exception);
				}
				finally
				{
					QueryUcVisible = Visibility.Collapsed;
				}
			}); 
		}


		public void CreateNew()
		{
			var userUc = new UserUserControl();
			UserViewModel vm = userUc.DataContext as UserViewModel;
			// The new-user form shows the password fields and enables role selection.
			vm.PasswordVisible = Visibility.Visible;
			vm.RoleIsEnabled = true;
			PopWindow.Instance.Open(userUc, "新建用户", new Size(400, 380), () =>
			{
				// IsExcuteEnter is cleared at the start of each confirm and set to true only after
				// the server reports status "1". Every validation return and every failure
				// therefore leaves it false.
				PopWindow.Instance.IsExcuteEnter = false;
				// The checks run in this order: phone empty, phone format, either password empty,
				// passwords differ, length outside 6–12, name empty, no role. The first failure
				// shows its message and returns before the server is called. For example, a
				// matching pair "abc12" of 5 characters fails the length check.
				if (string.IsNullOrWhiteSpace(vm.Phone))
				{
					TopMessage.Warn("手机号码不能为空"); return;
				}
				else if (!ZalvaVelBase.IsMobilePhone(vm.Phone))
				{
					TopMessage.Warn("手机号码不正确"); return;
				}
				else if (string.IsNullOrWhiteSpace(vm.Pwd1) || string.IsNullOrWhiteSpace(vm.Pwd2))
				{
					TopMessage.Warn("密码不能为空"); return;
				}
				else if (vm.Pwd1 != vm.Pwd2)
				{
					TopMessage.Warn("二次密码不一致"); return;
				}
				else if (vm.Pwd1.Length < 6 || vm.Pwd1.Length > 12)
				{
					TopMessage.Error("密码长度为6-12"); return;
				}
				else if (string.IsNullOrWhiteSpace(vm.UserName))
				{
					TopMessage.Warn("姓名不能为空"); return;
				}
				else if (vm.SelRole == null)
				{
					TopMessage.Warn("角色不能为空"); return;
				}

				// The password goes through Md5Helper.Encrypt before it is placed in the request.
				// The creator's id and login name come from the global session objects.
				ReturnStateModel result = BaseWcfDataLoader.Instance.AddUesr(new UserSimpleModel()
				{
					UserEmail = vm.Email,
					UserPassword = Md5Helper.Encrypt(vm.Pwd1),
					UserName = vm.UserName,
					UserPhone = vm.Phone,
					UserQQ = vm.QQ,
					UserRole = vm.SelRole.id,
					UserRoleName = vm.SelRole.name,
					CreateUser = CommonGlobal.Instance.UserId,
					CreateUserName = Global.Instance.LoginName,
					UserWX = vm.WeiXin
				});
				if (result != null)
				{
					if (result.Status == "1")
					{
						PopWindow.Instance.IsExcuteEnter = true;
						// The new row is added locally. Its ID is parsed from result.Content, and
						// its RegisterTime is the local clock, not a server value.
						Users.Add(new SysUserModel
						{
							ID = Convert.ToInt32(result.Content),
							No = Users.Count + 1,
							Email = vm.Email,
							Phone = vm.Phone,
							QQ = vm.QQ,
							RegisterTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
							RoleId = vm.SelRole.id,
							RoleName = vm.SelRole.name,
							UserName = vm.UserName,
							WeiXin = vm.WeiXin
						});
						TopMessage.Info("新增用户成功");
					}
					else
					{
						TopMessage.Error(result.Message);
					}
				}
				else
				{
					TopMessage.Error("新增用户失败");
				}
			},()=> 
			{
				// The cancel callback does nothing, so closing the dialog leaves the list
				// untouched.
				return;
            },null,null);

		}

		public void Delete()
		{
			if (CurUser == null) { TopMessage.Error("未选择用户"); return; }
			// The Boss check compares the role id only.
			if (CurUser.RoleId == (int)UserRole.Boss)
			{
				TopMessage.Error("超级管理员不能删除"); return;
			}
			InfomationUserControl infomationUc = new InfomationUserControl("确定要删除当前用户吗?", 0);
			PopWindow.Instance.Open(infomationUc, "询问", new Size(290, 72), () =>
			{
				// This runs only when the question dialog is confirmed. It deletes the user that
				// CurUser refers to at that moment.
				ReturnStateModel result = BaseWcfDataLoader.Instance.DeleteUesr(CurUser.ID);

				if (result != null)
				{
					if (result.Status == "1")
					{
						// On success the same instance is removed from Users. Row numbers in No
						// are not recomputed.
						Users.Remove(CurUser);
						TopMessage.Info("删除用户成功");
					}
					else
					{
						TopMessage.Error(result.Message);
					}
				}
				else
				{
					TopMessage.Info("删除用户失败");
				}
			},()=> 
			{
				return;
            }, null, null);
		}

		public void ResetPassword()
		{
			if (CurUser == null) { TopMessage.Error("未选择用户"); return; }
			if (CurUser.RoleId == (int)UserRole.Boss)
			{
				TopMessage.Error("超级管理员不能重置密码"); return;
			}
			// isEnter and newPwd are captured by the confirm callback. The result dialog opens
			// only if isEnter is already true once Open returns.
			bool isEnter = false;
			string newPwd = string.Empty;
			InfomationUserControl infomationUc = new InfomationUserControl("确定将当前用户密码重置吗?", 0);
			PopWindow.Instance.Open(infomationUc, "询问", new Size(290, 72), () =>
			{
				ReturnStateModel result = BaseWcfDataLoader.Instance.ResetUserPassword(CurUser.ID);
				if (result != null)
				{
					if (result.Status == "1")
					{
						// On success the server's Message field carries the new password, which is
						// shown both in the toast and in the second dialog.
						newPwd = result.Message;
						TopMessage.Info($"重置成功,新密码:{result.Message}");
						isEnter = true;
					}
					else
					{
						TopMessage.Error(result.Message);
					}
				}
				else
				{
					TopMessage.Info("操作失败");
				}
			}, () =>
			{
				return;
            }, null, null);
			if (isEnter)
			{
				InfomationUserControl resultUc = new InfomationUserControl($"重置成功,新密码:{newPwd}", 1);
				PopWindow.Instance.Open(resultUc, "重置成功", new Size(290, 72), () =>
				{
					return;
				}, () =>
				{
					return;
				}, null, null);
			}
		}
	}
}
