/*
 * A flat record of one partner's company, area, project and share codes, with contact details and
 * bonus figures. Every field is a string, even counts and amounts such as surplus_times and
 * surplus_bonus, so callers must parse them before doing arithmetic.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class CompanyBonunsMaster_Model
    {
        public string partner_id { get; set; }

        public string partner_name { get; set; }

        public string mobile { get; set; }

        public string company_code { get; set; }

        public string area_code { get; set; }

        public string project_code { get; set; }

        public string share_code { get; set; }

        public string used_time { get; set; }

        public string surplus_times { get; set; }

        public string NikeName { get; set; }

        public string QQ { get; set; }

        public string wx_qrcode { get; set; }

        public string surplus_bonus { get; set; }

        public string can_cashout { get; set; }

    }
}
