/*
 * Montage table row; its electrode list is not stored, and GetAllMontages fills it by matching
 * MontageId.
 */
using SQLite;
using System.Collections.Generic;

namespace EBridge.database.Sqlite
{
    public class Montage
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [MaxLength(15)]
        public string Name { get; set; }

        [Ignore]
        public List<Electrode> Electrod { get; set; }
    }
}
