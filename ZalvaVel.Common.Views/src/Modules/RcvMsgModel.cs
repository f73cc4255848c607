/*
 * Plain data classes describing a received message. RcvMsgModel holds the message header fields, a
 * list of ElemModel elements, an offline push config that nests Android and iOS settings, and a
 * sender profile. None of the classes has logic or change notification. Nested objects and the
 * element list are not created here, so they are null until assigned.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Views.Base;
namespace ZalvaVel.Common.Views.Modules
{
    public class RcvMsgModel
    {
        public Int64 message_client_time { get; set; }

        public string message_conv_id { get; set; }

        public Int32 message_conv_type { get; set; }

        public Int32 message_custom_int { get; set; }

        public String message_custom_str { get; set; }

        /// <summary>
        /// Not initialized in this class, so it is null rather than empty until assigned; check it
        /// before iterating.
        /// </summary>
        public List<ElemModel> message_elem_array { get; set; }

        public Boolean message_is_from_self { get; set; }

        public Boolean message_is_online_msg { get; set; }

        public Boolean message_is_peer_read { get; set; }

        public Boolean message_is_read { get; set; }

        public MessageOffliePushConfigModel message_offlie_push_config { get; set; }

        public Int32 message_priority { get; set; }

        public Int64 message_rand { get; set; }

        public string message_sender { get; set; }

        public MessageSenderProfileModel message_sender_profile { get; set; }

        public Int64 message_seq { get; set; }

        public Int64 message_server_time { get; set; }

        public Int32 message_status { get; set; }

        public Int64 message_unique_id { get; set; }

    }

    /// <summary>
    /// One element of a message. All content fields sit side by side in one class, and nothing here
    /// ties elem_type to which of them hold values.
    /// </summary>
    public class ElemModel
    {
        public Int32 elem_type { get; set; }

        public string custom_elem_data { get; set; }

        public string custom_elem_desc { get; set; }

        public string custom_elem_ext { get; set; }

        public string custom_elem_sound { get; set; }

        public string text_elem_content { get; set; }
    }

    public class AndroidOfflinePushConfigModel
    {
        public Int32 android_offline_push_config_notify_mode { get; set; }

        public string android_offline_push_config_oppo_channel_id { get; set; }

        public string android_offline_push_config_sound { get; set; }

        public string android_offline_push_config_title { get; set; }
    }

    public class IosOfflinePushConfigModel
    {
        public Boolean ios_offline_push_config_ignore_badge { get; set; }

        public string ios_offline_push_config_sound { get; set; }

        public string ios_offline_push_config_title { get; set; }
    }

    /// <summary>
    /// Groups the Android and iOS settings as nested objects beside the shared desc, ext and flag
    /// values. Either nested object may be null.
    /// </summary>
    public  class MessageOffliePushConfigModel
    {
        public AndroidOfflinePushConfigModel offline_push_config_android_config { get; set; }

        public string offline_push_config_desc { get; set; }

        public string offline_push_config_ext { get; set; }

        public Int32 offline_push_config_flag { get; set; }

        public IosOfflinePushConfigModel offline_push_config_ios_config { get; set; }
    }

    /// <summary>
    /// Sender profile fields. Birthday, gender, language, level and role are plain Int32 values
    /// with no range check in this class.
    /// </summary>
    public class MessageSenderProfileModel
    {
        public Int32 user_profile_add_permission { get; set; }

        public Int32 user_profile_birthday { get; set; }

        public string user_profile_face_url { get; set; }

        public Int32 user_profile_gender { get; set; }

        public string user_profile_identifier { get; set; }

        public Int32 user_profile_language { get; set; }

        public Int32 user_profile_level { get; set; }

        public string user_profile_location { get; set; }

        public string user_profile_nick_name { get; set; }

        public Int32 user_profile_role { get; set; }

        public string user_profile_self_signature { get; set; }
    }
}
