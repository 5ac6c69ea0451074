/*
 * Declares, as signatures only, the platform operations that shared code calls through one
 * contract. By name they cover permission checks and requests, haptics, keyboard, notifications,
 * phone verification, image resizing and streaming. What each does depends entirely on the
 * implementing class.
 */
using System;
using Xamarin.Forms;

namespace Local{
   public interface Interface0{
      bool ActionMode();
      string FilePath();
      void GoSettings();
      void GoXamarin();
      void Haptic(string Generator,string Style);
      void HapticLight();
      void KeyboardHide();
      void NotificationInit();
      bool NotificationAlert(string OnOff);
      string PermissionLocation();
      bool PermissionNotification();
      bool PermissionChk(byte[] ModeF);
      bool PermissionCameraChk();
      bool PermissionLocationChk();
      bool PermissionMicrophoneChk();
      bool PermissionNotificationChk();
      bool PermissionContactChk();
      void PermissionCameraReq();
      void PermissionLocationReq();
      void PermissionMicrophoneReq();
      void PermissionNotificationReq();
      void PermissionContactReq();
      void PhoneVerify(string Phone);
      void PhoneVerify1(string VerificationId,string Code);
      /// <summary>
      /// Width and Height are passed by ref, so an implementation can hand back dimensions to the
      /// caller alongside the returned byte array.
      /// </summary>
      byte[] ResizeImage(ref double Width,ref double Height,string File,byte[] imageData,double width,double height,string RotateF);
      void Stream(string ModeF,string ChatId,int Index);
   }
}
