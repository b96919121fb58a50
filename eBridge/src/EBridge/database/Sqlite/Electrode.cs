/*
 * Table row for one electrode of a montage, linked through the indexed MontageId. The other Id
 * columns hold keys of Channel, Sensibility, TC, HF and Cal rows.
 */
using SQLite;

namespace EBridge.database.Sqlite
{
    public class Electrode
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int MontageId { get; set; }

        public int G1Id { get; set; }


        public int G2Id { get; set; }


        public int SensibilityId { get; set; }


        public int TCId { get; set; }


        public int HFId { get; set; }


        public int CalId { get; set; }

        public bool Display { get; set; }

        [MaxLength(15)]
        public string Color { get; set; }

        [MaxLength(100)]
        public string Comment { get; set; }

        [MaxLength(20)]
        public string ChBar { get; set; }


        /// <summary>
        /// Ignored properties are not stored, and GetAllMontages leaves them unset, so callers must
        /// look them up by the matching Id.
        /// </summary>
        [Ignore]
        public Channel G1 { get; set; }

        [Ignore]
        public Channel G2 { get; set; }

        [Ignore]
        public Sensibility Sensibility { get; set; }

        [Ignore]
        public TC TC { get; set; }

        [Ignore]
        public HF HF { get; set; }

        [Ignore]
        public Cal Cal { get; set; }
    }
}
