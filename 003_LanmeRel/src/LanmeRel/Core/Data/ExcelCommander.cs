/*
 * Writes values into single cells of an Excel workbook through the Jet OLE DB provider, with one
 * UPDATE per dictionary entry over one open connection. Each key names a sheet range, and its
 * value is written as text into that range's first column.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LanmeRel.Core.Data
{
	public class ExcelCommander
	{
		public ExcelCommander()
		{
		}

		public static void SetText(System.Collections.Generic.Dictionary<string, object> cells, string path)
		{
            //settings akceptovanelho connection stringu pro excel
            System.Data.OleDb.OleDbConnectionStringBuilder oleDbConnectionStringBuilder = new System.Data.OleDb.OleDbConnectionStringBuilder();

            oleDbConnectionStringBuilder.Provider = "Microsoft.Jet.OLEDB.4.0";
            oleDbConnectionStringBuilder.DataSource = path;
            // HDR=NO stops the first row from being read as headers, so the range's columns get
            // the provider's default names F1, F2 and so on, which the UPDATE below relies on.
            oleDbConnectionStringBuilder.Add("Extended Properties", "Excel 8.0; HDR=NO");

            System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(oleDbConnectionStringBuilder.ToString());
            System.Data.OleDb.OleDbCommand cmd;

            conn.Open();

            foreach (System.Collections.Generic.KeyValuePair<string, object> pair in cells)
            {
                // The key goes inside square brackets, so a ']' in it would end the name early;
                // such keys are skipped and nothing is written for them.
                if (pair.Key.IndexOf(']') >= 0)
                {
                    continue;
                }

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.Append("UPDATE [");
                sb.Append(pair.Key);
                sb.Append("] SET F1 = ?");

                cmd = new System.Data.OleDb.OleDbCommand();
                
                cmd.Connection = conn;
                // Jet takes positional '?' markers, so the name given here is never matched
                // against the command text. A null value throws here, outside the try below.
                cmd.Parameters.Add("@p1", System.Data.OleDb.OleDbType.VarChar).Value = pair.Value.ToString();

                cmd.CommandText = sb.ToString();

                // A failing update for one key is discarded and the loop goes on to the next key.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (System.Exception)
                {
                }
            }

            conn.Close();      
		}
	}
}
