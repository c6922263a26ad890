/*
 * Brings the connected SQL Server database up to the schema the rest of the program expects. It
 * creates missing scalar functions, one stored procedure and a set of ZZZ_ and tracking tables,
 * adds missing columns, and fills some new columns on existing rows. Each step first calls an
 * existence check on mob (fonksiyonVarmi, tabloVarmi, KolonVarmi, or a sysobjects count through
 * SQLSayi), and its DDL goes to mob.SQLCalistir only when that check returns 0. Steps run top to
 * bottom, so a table's CREATE runs before the ALTERs aimed at it. Most table and column steps set
 * sonuc, which decides whether a notice is shown at the end.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Norvelia
{
	public partial class frmAktarma : System.Windows.Forms.Form
	{

		/// <summary>
		/// Runs every schema step in one fixed pass, with no parameters and no return value. It
		/// touches no form state; all of its effects are SQL sent through mob. Because each block
		/// is guarded by its own check, a block whose object is already reported present is
		/// skipped. The blocks after it still run. The order of blocks matters wherever a later
		/// ALTER, function or procedure names a table that an earlier block creates.
		/// </summary>
		private void sistemGuncelleme()
		{
			// Change flag: starts at 0 and is set to 1 by most table and column blocks. Function
			// blocks, the procedure block and the ACIKLAMA2 block leave it alone. Only a final
			// value of 1 shows the update notice, so a pass that creates only functions shows
			// nothing.
			int sonuc=0;
			// One reusable buffer for the SQL text of the current step. Every block starts it with
			// a plain assignment rather than an append, so text from an earlier block never leaks
			// into the next statement.
			string sqlSatiriCalistir="";

			// Creates a lookup function keyed by stock code when the check returns 0. As with the
			// other function blocks here, it does not set sonuc.
			if (mob.fonksiyonVarmi("netsisSiparisBarkodBul")==0)
			{
				// CREATE FUNCTION must be the first statement of its batch, so each definition is
				// built whole and sent in its own SQLCalistir call. The \r\n endings keep the
				// stored definition readable line by line.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[netsisSiparisBarkodBul](@stokKodu NVARCHAR(50)) \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS NVARCHAR(50)\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\tDECLARE @SONUC NVARCHAR(50)\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\tDECLARE @I_YEDEK1 INT\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\tSET @SONUC=NULL\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\t\r\n";
				// SELECT with variable assignment keeps the value from the last qualifying
				// TBLSTOKBAR row it reads. If several barcodes of the stock code have I_YEDEK1=1,
				// which one is returned depends on scan order.
				sqlSatiriCalistir=sqlSatiriCalistir+"\tSELECT @SONUC=BARKOD FROM TBLSTOKBAR WHERE STOK_KODU=@stokKodu AND I_YEDEK1=1\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\t\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"\t\r\n";
				// When no row matches, the assignment never happens and the NULL set above is
				// returned, not an empty string.
				sqlSatiriCalistir=sqlSatiriCalistir+"\tRETURN @SONUC\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);

			}
			// The body below does not convert to int. It returns the input string advanced by one
			// step in an alphanumeric sequence: digits roll 0-9, lower-case letters a-z,
			// upper-case letters A-Z, and other characters are passed over. For example, 'A9'
			// becomes 'B0', and 'Zz' becomes 'AAa'. Like the function above, it is created only
			// when the check returns 0, and sonuc is not set.
			if (mob.fonksiyonVarmi("fn_nvarcharToInt")==0)
			{
				// This definition contains many -- line comments. Each appended piece must keep
				// its trailing \r\n; without the line break, a -- comment would swallow every
				// statement joined after it on the same line, and the function would be created
				// incomplete or fail to compile.
				sqlSatiriCalistir="create FUNCTION [dbo].[fn_nvarcharToInt]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"(\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@STRING VARCHAR(255)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"/*****************************************************************\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"** Name : Sequential Alpha Numeric String Incrementer\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"**\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"** Description : This function will increment the given alpha\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"**\t numeric string in sequential order up to 255\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"**\t characters. (The length can be easily modified)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"**\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"** Written By\t: Alex Sample 3/19/2010\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"** Parameters : varchar string (255)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"** Returns : varchar string (255)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"**\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"*****************************************************************/\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS varchar(255) AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"DECLARE @REV_STRING VARCHAR(255),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@POSITION INT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@CURR_CHAR CHAR(1),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@CURR_CHAR_TYPE VARCHAR(20),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@NEW_CHAR CHAR(1),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@PREV_CHAR CHAR(1),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@PREV_CHAR_TYPE VARCHAR(20),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@NEW_STRING VARCHAR(255),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@INCR_CHAR BIT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@DEBUG VARCHAR(4000),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"@CR CHAR(1)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--SET INITIAL DEFAULTS FOR VARIABLES\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @INCR_CHAR = 1\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @POSITION = 1\r\n"; 
				// The string is walked from its last character to its first, through REVERSE. That
				// lets a carry move toward the front. The result is rebuilt by prepending each new
				// character, so it comes out in the original order.
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @REV_STRING = REVERSE(@STRING)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = ''\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = ''\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @CR = CHAR(10)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + '---- STRING: ' + @STRING + ' ----' + @CR + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--LOOP THROUGH ALL CHARACTERS IN REVERSE ORDER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--REVERSE ORDER SO THAT WHEN A CHARACTER IS AT ITS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--MAX VALUE AND THAT VALUE NEEDS TO BE RESET AND THE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT CARRIED TO THE NEXT CHARACTER ITS SIMPLER\r\n"; 
				// LEN drives the loop. For an empty input the loop body never runs and '' is
				// returned. For a NULL input the comparison with LEN(NULL) is unknown, so the loop
				// also does not run and the function returns '' rather than NULL.
				sqlSatiriCalistir=sqlSatiriCalistir+"WHILE @POSITION <= LEN(@STRING) BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + '---- POSITION: ' + CAST(@POSITION AS VARCHAR(50)) + ' --(' + CAST(@INCR_CHAR AS CHAR(1)) + ')--' + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--GET THE CURRENT POSITION CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @CURR_CHAR = SUBSTRING(@REV_STRING, @POSITION, 1)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = @CURR_CHAR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--DETERMING CHARACTER TYPE\r\n"; 
				// Digits are tested first. The letter tests add ASCII ranges because a
				// case-insensitive collation lets LIKE '[A-Z]' match both cases. Codes 97-122 mark
				// a character as lower case and 65-90 as upper case. Anything else, including
				// letters outside those ranges, is treated as a symbol.
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR LIKE '[0-9]' SET @CURR_CHAR_TYPE = 'NUMERIC'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR LIKE '[A-Z]' AND ASCII(@CURR_CHAR) >= 97 AND ASCII(@CURR_CHAR) <= 122 SET @CURR_CHAR_TYPE = 'LOWER ALPHA'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR LIKE '[A-Z]' AND ASCII(@CURR_CHAR) >= 65 AND ASCII(@CURR_CHAR) <= 90 SET @CURR_CHAR_TYPE = 'UPPER ALPHA'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE SET @CURR_CHAR_TYPE = 'SYMBOL'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'CURRENT_CHAR: ' + @CURR_CHAR + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'CURRENT_CHAR_TYPE: ' + @CURR_CHAR_TYPE + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CHECK INCREMENT BIT TO SEE IF WE NEED TO INCREMENT THIS CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @INCR_CHAR = 1 BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT IS NEEDED\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR_TYPE = 'NUMERIC' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--PERFORM NUMERICAL INCREMENT TO THIS CHARACTER\r\n"; 
				// A '9' under a pending increment becomes '0', and @INCR_CHAR stays 1, so the
				// carry moves to the next character to the left. For example, '19' reversed is
				// '91': the '9' becomes '0' with the carry kept, then the '1' becomes '2', giving
				// '20'.
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR = '9' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CHARACTER IS AT ITS MAX SEQUENCABLE VALUE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--RESET THE SEQUENCE AND CARRY THE INCREMENT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--TO THE NEXT CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = '0'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END ELSE BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CONVERT THE CHARACTER TO A NUMBER AND ADD 1 THEN CONVERT BACK TO A CHARACTER\r\n"; 
				// Only digits 0-8 reach this branch, so the cast result always fits in one
				// character. For example, '4' casts to 4, adds 1 and casts back to '5'. Clearing
				// @INCR_CHAR makes every character further left copy through unchanged.
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = CAST(CAST(@CURR_CHAR AS INT) + 1 AS CHAR(1))\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT BIT IS SET TO 0 BECAUSE INCREMENT WAS COMPLETED\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @INCR_CHAR = 0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ADD NEW CHARACTER TO STRING BUILT IN REVERSE ORDER SO THAT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--THE FINAL RECONSTRUCTION IS IN THE ORIGINAL ORDER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = @NEW_CHAR + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR_TYPE = 'LOWER ALPHA' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--PERFORM ALPHABETIC INCREMENT TO THIS CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR = 'z' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CHARACTER IS AT ITS MAX SEQUENCABLE VALUE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--RESET THE SEQUENCE AND CARRY THE INCREMENT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--TO THE NEXT CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = 'a'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END ELSE BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CONVERT THE CHARACTER TO AN ASCII NUMBER AND ADD 1 THEN CONVERT BACK TO A CHARACTER\r\n"; 
				// Adding 1 to the ASCII code gives the next letter, for example 'c' (99) becomes
				// 'd' (100). 'z' is handled by the branch above, so this branch never produces a
				// character outside a-z. The upper-case branch below mirrors this for A-Z.
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = CHAR(ASCII(@CURR_CHAR) + 1)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT BIT IS SET TO 0 BECAUSE INCREMENT WAS COMPLETED\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @INCR_CHAR = 0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ADD NEW CHARACTER TO STRING BUILT IN REVERSE ORDER SO THAT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--THE FINAL RECONSTRUCTION IS IN THE ORIGINAL ORDER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = @NEW_CHAR + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR_TYPE = 'UPPER ALPHA' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--PERFORM ALPHABETIC INCREMENT TO THIS CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR = 'Z' BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CHARACTER IS AT ITS MAX SEQUENCABLE VALUE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--RESET THE SEQUENCE AND CARRY THE INCREMENT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--TO THE NEXT CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = 'A'\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END ELSE BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CONVERT THE CHARACTER TO AN ASCII NUMBER AND ADD 1 THEN CONVERT BACK TO A CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_CHAR = CHAR(ASCII(@CURR_CHAR) + 1)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT BIT IS SET TO 0 BECAUSE INCREMENT WAS COMPLETED\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @INCR_CHAR = 0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ADD NEW CHARACTER TO STRING BUILT IN REVERSE ORDER SO THAT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--THE FINAL RECONSTRUCTION IS IN THE ORIGINAL ORDER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = @NEW_CHAR + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--IF INCREMENT IS NEEDED BUT CHARACTER TYPE IS NOT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ABLE TO BE INCREMENTED SUCH AS A SYMBOL THEN WE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--WILL PASS ON THE CURRENT CHARCTER AND THE NEXT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--CHARACTER WILL ATTEMPT TO GET INCREMENTED (CARRY THE INCREMENT)\r\n"; 
				// A symbol under a pending increment is copied unchanged and the carry stays set.
				// For example, 'A-' reversed is '-A': the '-' passes through, the 'A' becomes 'B',
				// and the result is 'B-'.
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = @CURR_CHAR + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END ELSE BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--NO INCREMENT WAS NEEDED SO THE CURRENT CHARACTER IS PASSED ON\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @NEW_STRING = @CURR_CHAR + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'NEW_CHAR: ' + @NEW_CHAR + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'NEW_STRING: ' + @NEW_STRING + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'POST_INCR INCR_CHAR: ' + CAST(@INCR_CHAR AS CHAR(1)) + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ADD ADDITIONAL CHARACTER IF NEEDED\r\n"; 
				// This runs only on the leftmost character while a carry is still pending, which
				// means every position wrapped or was a symbol. The new leading character follows
				// the type of that leftmost character. For example, 'Z9' gives '0', then 'A' with
				// the carry kept, then a prepended 'A', so the result is 'AA0'. For '99' the
				// result is '100'.
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @POSITION = LEN(@STRING) AND @INCR_CHAR = 1 BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--WE ARE AT THE LAST POSITION AND AN INCREMENT STILL NEEDS TO BE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--PERFORMED, SO WE MUST ADD AN ADDITIONAL CHARACTER TO THE STRING SINCE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ALL OTHER POSITIONS WERE NOT ABLE TO BE INCREMENTED OR WERE AT THEIR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--MAXIMUM SEQUENCE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"IF @CURR_CHAR_TYPE = 'NUMERIC' SET @NEW_STRING = '1' + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR_TYPE = 'LOWER ALPHA' SET @NEW_STRING = 'a' + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE IF @CURR_CHAR_TYPE = 'UPPER ALPHA' SET @NEW_STRING = 'A' + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"ELSE SET @NEW_STRING = 'a' + @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--IF THE NUMERIC OR ALPHA CHARACTER TYPES ARE NOT MATCHED WE DEFAULT TO\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--ADDING A LOWER CASE ALPHA CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @DEBUG = @DEBUG + 'POST_ADD NEW_STRING: ' + @NEW_STRING + @CR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--SET THE PREVIOUS CHARACTER AND TYPE FOR THE NEXT ITERATION OF THE LOOP\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @PREV_CHAR = @CURR_CHAR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @PREV_CHAR_TYPE = @CURR_CHAR_TYPE\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"--INCREMENT THE POSITION SO THE NEXT ITERATION MOVES TO THE NEXT CHARACTER\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"SET @POSITION = @POSITION + 1\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\r\n"; 
				// @NEW_STRING is declared VARCHAR(255), so a carry that lengthens a string already
				// at 255 characters loses its last character when the value is assigned.
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURN @NEW_STRING\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);

			}
			// sevkEdilenMiktar and siparisAcikmi are each created when missing.
			if (mob.fonksiyonVarmi("sevkEdilenMiktar")==0)
			{
				// Returns, as a float, the summed STHAR_GCMIK of TBLSTHAR rows for one document
				// number, stock code and STHAR_GCKOD value. Only rows that also join to a
				// TBLSIPATRA line with the same FISNO and stock code are counted.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[sevkEdilenMiktar](@fisno nvarchar(50),@stokKodu nvarchar(50), @stharGCKod nvarchar(50))\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As float\r\n"; 
				// The join has no other key. A movement row is therefore added once for each order
				// line that shares its document and stock code. The NOLOCK hint follows the SD
				// alias, so it applies only to TBLSIPATRA.
				sqlSatiriCalistir=sqlSatiriCalistir+"         SELECT @VAL=SUM(SH.STHAR_GCMIK)  FROM  TBLSTHAR SH,TBLSIPATRA SD WITH (NOLOCK)  WHERE SH.STHAR_SIPNUM=SD.FISNO AND SH.STOK_KODU=SD.STOK_KODU AND SH.STHAR_SIPNUM=@fisNo AND SH.STOK_KODU=@stokKodu AND SH.STHAR_GCKOD=@stharGCKod                 \r\n"; 
				// SUM over no rows yields NULL. This line turns that into 0, so callers always get
				// a number.
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL is NULL SET @VAL=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END"; 
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.fonksiyonVarmi("siparisAcikmi")==0)
			{
				// Compares movement totals with order-line totals for one document and
				// STHAR_GCKOD. It returns 1 while movements are below the ordered quantity and 0
				// otherwise, as a float.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[siparisAcikmi](@fisno nvarchar(50),@stharGCKod nvarchar(50))\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL2 As float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @SONUC AS FLOAT\r\n"; 
				// Same join as sevkEdilenMiktar but without the stock-code filter, so @VAL is the
				// moved quantity across every stock code of the document.
				sqlSatiriCalistir=sqlSatiriCalistir+"         SELECT @VAL=SUM(SH.STHAR_GCMIK)  FROM  TBLSTHAR SH,TBLSIPATRA SD WITH (NOLOCK)  WHERE SH.STHAR_SIPNUM=SD.FISNO AND SH.STOK_KODU=SD.STOK_KODU AND SH.STHAR_SIPNUM=@fisNo AND SH.STHAR_GCKOD=@stharGCKod                 \r\n"; 
				// @VAL2 is the quantity summed straight from the order lines of the document.
				sqlSatiriCalistir=sqlSatiriCalistir+"         SELECT @VAL2=SUM(SH.STHAR_GCMIK) FROM TBLSIPATRA SH WHERE SH.FISNO=@fisNo AND SH.STHAR_GCKOD=@stharGCKod \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL is NULL SET @VAL=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL2 is NULL SET @VAL2=0\r\n"; 
				// After the NULL defaults, both values are numbers, so exactly one of the two IF
				// lines sets @SONUC. For example, ordered 10 and moved 4 gives 1. Moved 10 or 12
				// gives 0. No lines and no movements gives 0 >= 0, so 0.
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL>=@VAL2 SET @SONUC=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL<@VAL2 SET @SONUC=1  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @SONUC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END"; 
				mob.SQLCalistir(sqlSatiriCalistir);

				sonuc=1;
			}
			// The table and the adresGirenMiktarSayim function are created together inside this
			// one block. A database that already has ZZZ_ADRESSAYIM does not get the function from
			// this method.
			if (mob.tabloVarmi("ZZZ_ADRESSAYIM")==0)
			{
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ADRESSAYIM](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PARTINO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[URETIMTARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIMKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAY] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAYDA] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YERLESTIRMETARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GIRISCIKISTIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TERMINALID] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBEKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPOKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GELENID] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ASILCARI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESCARI] [nvarchar](50) NULL,\r\n"; 
				// SILINDIMI has no default here, so rows inserted without a value hold NULL.
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SILINDIMI] [int] NULL)"; 
				mob.SQLCalistir(sqlSatiriCalistir);

				// The function is created with its own statement because a CREATE FUNCTION cannot
				// share a batch with the CREATE TABLE above. It sums MIKTAR from
				// ZZZ_ADRESYERLESIM, which this method creates further down. The CREATE FUNCTION
				// itself does not require that table to exist, but the function can only run once
				// it does.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[adresGirenMiktarSayim](@adresKodu nvarchar(50),@stokKodu nvarchar(50), @partiNo nvarchar(50),@uretimTarihi smalldatetime,@birimKodu nvarchar(50),@depoKodu int,@subeKodu int,@girisCikisTipi nvarchar (30))\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"         \r\n"; 
				// Every key must match exactly. Both sides of the date test are smalldatetime, so
				// the production date must agree to the minute. The int branch and warehouse
				// parameters are compared against the nvarchar SUBEKODU and DEPOKODU columns,
				// which SQL Server converts to int for the comparison.
				sqlSatiriCalistir=sqlSatiriCalistir+"         SELECT @VAL=SUM(MIKTAR)  FROM  ZZZ_ADRESYERLESIM WITH (NOLOCK)  WHERE (STOKKODU = @stokKodu AND ADRESKODU=@adresKodu AND PARTINO=@partiNo AND BIRIMKODU=@birimKodu) AND (URETIMTARIHI =Convert(smalldatetime,@uretimTarihi,101)) AND  (SUBEKODU = @subeKodu)   and (GIRISCIKISTIPI=@girisCikisTipi) AND (DEPOKODU=@depokodu) \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"        \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"        \r\n"; 
				// With no matching rows, the SUM is NULL, and the function returns 0 instead.
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL is NULL SET @VAL=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END"; 
				mob.SQLCalistir(sqlSatiriCalistir);

				sonuc=1;
			}
			if (mob.tabloVarmi("SEVKIYATIZLEME")==0)
			{
				// Creates the tracking table that REZERVESTOKKULLAN updates. PLAKANO and SOFORADI
				// are not part of this definition; they are added further down under a single
				// column check.
				sqlSatiriCalistir="CREATE TABLE [dbo].[SEVKIYATIZLEME](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NOT NULL,\t\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](50) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MUSTERIKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KOLISAYISI] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YUKLENENKOLISAYISI] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMKOLISAYISI] [float] NULL,\r\n"; 
				// ACIK starts at 0 for new rows. REZERVESTOKKULLAN sets it to 1 once nothing
				// reserved remains for the document and customer pair.
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIK] [int] NULL DEFAULT(0),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HAZIRLACAKTERMINAL] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HAZIRLAYANTERMINAL] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMEDENTERMINAL] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ENLEM] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BOYLAM] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](500) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMZAMANI] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[IRSALIYEFISNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FATURAFISNO] [nvarchar](50) NULL,\t\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMALAN] [nvarchar](100) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SIPARISBASLANGIC] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SIPARISBITIS] [datetime] NULL,\r\n"; 
				// Both message flags default to 0 on insert when no value is given.
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YUKLEMEMESAJI] [int] NULL DEFAULT(0),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMMESAJI] [int] NULL DEFAULT(0),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TESLIMTURU] [nvarchar](50) NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")"; 
                mob.SQLCalistir(sqlSatiriCalistir);
				
				sonuc=1;
			}
			if (mob.tabloVarmi("TEST")==0)
			{
				// A single nchar column with no key. This block only creates the table when it is
				// missing.
				sqlSatiriCalistir="CREATE TABLE [dbo].[TEST]([ID] [nchar](10) NULL) ON [PRIMARY]";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_ADRESKODLARI")==0)
			{
				// The clustered primary key is ADRESKODU, not the identity ID, so inserting an
				// address code that already exists fails with a key violation.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ADRESKODLARI](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESACIKLAMA] [nvarchar](150) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+" CONSTRAINT [PK_ZZZ_ADRESKODLARI] PRIMARY KEY CLUSTERED \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"(\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] ASC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]"; 
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_ADRESYERLESIM")==0)
			{
				
				// This definition already includes FISNO, SILINDIMI and the other columns that
				// REZERVESTOKKULLAN inserts. The FISNO and SILINDIMI checks further down only add
				// them to a ZZZ_ADRESYERLESIM built without them.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ADRESYERLESIM](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PARTINO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[URETIMTARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIMKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAY] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAYDA] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YERLESTIRMETARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GIRISCIKISTIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TERMINALID] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBEKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPOKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GELENID] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ASILCARI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESCARI] [nvarchar](50) NULL,\r\n"; 
				// The clustered key here is the identity ID. The same address, stock and lot may
				// therefore appear in many rows, and the quantity functions sum across them.
				sqlSatiriCalistir=sqlSatiriCalistir+" CONSTRAINT [PK_ZZZ_ADRESYERLESIM] PRIMARY KEY CLUSTERED \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"(\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] ASC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}

			if (mob.tabloVarmi("ZZZ_LOGS")==0)
			{
				

				// ID is bigint, and ISLEM and HATA are ntext. TEXTIMAGE_ON places the ntext data
				// in the PRIMARY filegroup next to the rows.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_LOGS](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [bigint] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ISLEM] [ntext] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ZAMAN] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HATA] [ntext] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SIRANUMARASI] [nvarchar](50) NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_MBTETIKET")==0)
			{
				// Creates the label table that later blocks widen the most. TAKIPID is already
				// part of this definition, so the TAKIPID ALTER below only reaches a ZZZ_MBTETIKET
				// built without it.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_MBTETIKET](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPOADI] [nvarchar](25) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPONO] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [nvarchar](10) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[USERCODE] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTIF] [bit] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ETIKETYAZILDIMI] [bit] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nchar](25) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TAKIPID] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_PARAMETRELER")==0)
			{
				// Four nullable text columns with an identity ID and no key or default.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_PARAMETRELER](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ISLEMTIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KOLONADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TABLO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GIRISCIKISTIPI] [nvarchar](50) NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_STOK")==0)
			{
				
				// This definition already has BIRIM2, BIRIM3, PAY_1, PAYDA_1, PAYDA2, PAY2,
				// BARKOD2 and BARKOD3. The matching ALTER blocks below run only against a ZZZ_STOK
				// that lacks them, and they are the only place those columns get defaults.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_STOK](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKKODU] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FIYAT] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nvarchar](25) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDVORANI] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIM] [nvarchar](20) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KATEGORIKODU] [nvarchar](30) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIM2] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIM3] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAY_1] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAYDA_1] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAYDA2] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAY2] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD2] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD3] [nvarchar](255) NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_TABLODAT")==0)
			{
				// The H-prefixed columns stand beside the plain branch and warehouse columns.
				// PROJE_KODU, EKALAN1, SERINO, LOKALDEPO and DOVTIP are added by later blocks, not
				// here.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLODAT](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_ADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HDEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HDEPO_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HSUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HSUBE_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU2] [nvarchar](50) NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_TABLOIRSALIYE")==0)
			{
				
				// CARI_KOD2, ACIKLAMA1, PROJE_KODU, SERINO, SIRANO, TERMINALID, ANASTOKKODU and
				// the discount and other later columns come from ALTER blocks further down. Keep
				// this CREATE ahead of them.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOIRSALIYE](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_ADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FIYAT] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_ORANI] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BEDELSIZ] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GIRISCIKISTIPI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_DAHIL] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SIPNUM] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK2] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK3] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_BF] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GENELTOPLAM] [float] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOIRSALIYEUST")==0)
			{
			
				// The header table holds the same discount and VAT fields as the line table above,
				// plus BRUTTUTAR and SAT_ISKT. CARI_KOD2, ACIKLAMA1, PROJE_KODU and DOVTIP are
				// added later.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOIRSALIYEUST](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FATIRS_NO] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BRUTTUTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SAT_ISKT] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK3T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK3O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_DAHIL] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GENELTOPLAM] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOSAYIM")==0)
			{
				
				// Unlike ZZZ_TBLSAYIM below, this table uses plain SQL types and a bit AKTARILDI.
				// ACIKLAMA2 is added by the unflagged block near the end.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOSAYIM](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_ADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [bit] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TERMINALID] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_TABLOSIPARIS")==0)
			{
				// Matches the ZZZ_TABLOIRSALIYE column set except for STHAR_SIPNUM. CARI_KOD2,
				// PROJE_KODU, discount totals, MIKTAR2 and DOVTIP are added later.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOSIPARIS](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_ADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FIYAT] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_ORANI] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BEDELSIZ] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GIRISCIKISTIPI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_DAHIL] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK2] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_SATISK3] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STHAR_BF] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GENELTOPLAM] [float] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOSIPARISUST")==0)
			{
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOSIPARISUST](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FATIRS_NO] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TIPI] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BRUTTUTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SAT_ISKT] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK3T] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK1O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK2O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GEN_ISK3O] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[KDV_DAHIL] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[GENELTOPLAM] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOSUBESIPARIS")==0)
			{
				// Same shape as ZZZ_TABLODAT without CARI_KODU2. PROJE_KODU and DOVTIP are added
				// later.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TABLOSUBESIPARIS](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_ADI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [real] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HDEPO_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HDEPO_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HSUBE_KODU] [smallint] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[HSUBE_ADI] [nvarchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[FISNO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TBLSAYIM")==0)
			{
				
				// Most column types name user-defined types in dbo, such as TDBSMALLINT and
				// TDBFLOAT. This CREATE succeeds only in a database where all of those types are
				// already defined.
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_TBLSAYIM](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SUBE_KODU] [dbo].[TDBSMALLINT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOK_KODU] [dbo].[TDBSTOKKOD] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[DEPO_KODU] [dbo].[TDBSMALLINT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PROMOSYON_KODU] [dbo].[TDBBYTE] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CEVRIM] [dbo].[TDBFLOAT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [dbo].[TDBFLOAT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ACIKLAMA] [varchar](35) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TARIH] [dbo].[TDBDATETIME] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[CARI_KODU] [dbo].[TDBCARIKOD] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SAYIM_FISNO] [dbo].[TDBBELGENO] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[SAYIM_FIAT] [dbo].[TDBFLOAT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[S_YEDEK1] [dbo].[TDBPROJEKOD] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[S_YEDEK2] [varchar](8) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[F_YEDEK1] [dbo].[TDBFLOAT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[F_YEDEK2] [dbo].[TDBFLOAT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[C_YEDEK1] [char](1) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[C_YEDEK2] [char](1) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[B_YEDEK1] [dbo].[TDBBYTE] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[I_YEDEK1] [dbo].[TDBSMALLINT] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[L_YEDEK1] [dbo].[TDBINTEGER] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[D_YEDEK1] [dbo].[TDBDATETIME] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[INCKEYNO] [dbo].[TDBINTEGER] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YAPKOD] [varchar](15) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTARILDI] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[EVRAKTIPI] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BARKOD] [nvarchar](255) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[TERMINALID] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// ALTER ... ADD with a DEFAULT on a nullable column leaves existing rows NULL, because
			// no WITH VALUES is given. Only rows inserted later without a value get N'0'. The same
			// applies to each defaulted ADD below that has no UPDATE after it.
			if (mob.KolonVarmi("ZZZ_STOK","BIRIM2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD BIRIM2 NVARCHAR (50) NULL DEFAULT (N'0')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// A single check on PLAKANO decides both ADDs. If PLAKANO exists, SOFORADI is not
			// attempted, whether or not it exists.
			if (mob.KolonVarmi("SEVKIYATIZLEME","PLAKANO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE SEVKIYATIZLEME ADD PLAKANO NVARCHAR (50) NULL DEFAULT (N'')";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE SEVKIYATIZLEME ADD SOFORADI NVARCHAR (255) NULL DEFAULT (N'')";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","BIRIM3")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD BIRIM3 NVARCHAR (50) NULL DEFAULT (N'0')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","PAY_1")==0)
			{
				// The four ratio columns get DEFAULT (0), so new stock rows that omit them store 0
				// instead of NULL.
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD PAY_1 FLOAT  NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","PAYDA_1")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD PAYDA_1 FLOAT  NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","PAYDA2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD PAYDA2 FLOAT  NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","PAY2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD PAY2 FLOAT  NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","BARKOD2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD BARKOD2 NVARCHAR (255) NULL DEFAULT (N'0')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_STOK","BARKOD3")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD BARKOD3 NVARCHAR (255) NULL DEFAULT (N'0')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// TAKIPID is already in this method's CREATE of ZZZ_MBTETIKET, so this ADD only runs
			// on a label table built without it.
			if (mob.KolonVarmi("ZZZ_MBTETIKET","TAKIPID")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD TAKIPID  INT NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// SIPARISNO and ISEMRINO each have a check of their own, so either one can be added
			// without the other.
			if (mob.KolonVarmi("ZZZ_MBTETIKET","SIPARISNO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD SIPARISNO  NVARCHAR(50) NULL DEFAULT ('')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_MBTETIKET","ISEMRINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD ISEMRINO  NVARCHAR(50) NULL DEFAULT ('')";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// The ADD gives new rows 0 from the default. The UPDATE then sets every row already in
			// TBLSTOKDP to 1, so existing warehouses and later ones start with different values.
			// The string '1' is converted to INT on assignment.
			if (mob.KolonVarmi("TBLSTOKDP","MBT_T_GORSUN")==0)
			{
				sqlSatiriCalistir="ALTER TABLE TBLSTOKDP ADD MBT_T_GORSUN  INT NULL DEFAULT (0)";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE TBLSTOKDP SET MBT_T_GORSUN='1'";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("TBLSTOKDP","LOCAL_DEPO")==0)
			{
				// New rows get 'E' from the default, and the UPDATE writes 'E' into the existing
				// rows, which the ADD left NULL. After this block, every row holds 'E'.
				sqlSatiriCalistir="ALTER TABLE TBLSTOKDP ADD LOCAL_DEPO  NVARCHAR(1) NULL DEFAULT ('E')";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE TBLSTOKDP SET LOCAL_DEPO='E'";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			if (mob.tabloVarmi("ZZZ_ADRESKODLARI")==0)
			{
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ADRESKODLARI](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESACIKLAMA] [nvarchar](150) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+" CONSTRAINT [PK_ZZZ_ADRESKODLARI] PRIMARY KEY CLUSTERED \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"(\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] ASC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]"; 
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_ADRESYERLESIM")==0)
			{
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ADRESYERLESIM](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ADRESKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PARTINO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[URETIMTARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIMKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAY] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PAYDA] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[YERLESTIRMETARIHI] [smalldatetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+" CONSTRAINT [PK_ZZZ_ADRESYERLESIM] PRIMARY KEY CLUSTERED \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"(\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] ASC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+") ON [PRIMARY]\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// These two ADDs reach a ZZZ_ADRESYERLESIM without the columns, such as one built by
			// the shorter definition just above.
			if (mob.KolonVarmi("ZZZ_ADRESYERLESIM","FISNO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_ADRESYERLESIM ADD FISNO NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_ADRESYERLESIM","SILINDIMI")==0)
			{
				// Existing rows keep NULL SILINDIMI, since there is no WITH VALUES.
				// REZERVESTOKKULLAN counts only rows with SILINDIMI=0, so those NULL rows are
				// never counted as remaining reserve.
				sqlSatiriCalistir="ALTER TABLE ZZZ_ADRESYERLESIM ADD SILINDIMI INT NULL DEFAULT (0)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// The four CARI_KOD2 checks are independent: each table gets the column only if it
			// lacks it. No default is set, so existing and new rows hold NULL unless a value is
			// written.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","CARI_KOD2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD CARI_KOD2 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYEUST","CARI_KOD2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYEUST ADD CARI_KOD2 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","CARI_KOD2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD CARI_KOD2 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARISUST","CARI_KOD2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARISUST ADD CARI_KOD2 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOURETIM")==0)
			{
				// The primary key on ID is declared inline, so SQL Server names the constraint.
				// ISEMRINO, URETIMNOKTASI and PARTINO come from blocks further down.
				sqlSatiriCalistir="CREATE TABLE  ZZZ_TABLOURETIM (ID int IDENTITY (1, 1) NOT NULL PRIMARY KEY,SUBE_KODU smallint,STOK_KODU nvarchar(35),STOK_ADI nvarchar(50),DEPO_KODU smallint,CEVRIM real,MIKTAR real,TARIH datetime,ACIKLAMA nvarchar(35),BARKOD nvarchar(255),FISNO nvarchar(35),AKTARILDI int,CSUBE_KODU int,CDEPO_KODU int)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// Same pattern as CARI_KOD2: a nullable NVARCHAR(50) added per table on its own check,
			// with existing rows left NULL.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","ACIKLAMA1")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD ACIKLAMA1 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYEUST","ACIKLAMA1")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYEUST ADD ACIKLAMA1 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// PROJE_KODU is added to each of six tables under a separate check per table, so any
			// mix of the six can already have it.
			if (mob.KolonVarmi("ZZZ_TABLODAT","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLODAT ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYEUST","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYEUST ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARISUST","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARISUST ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSUBESIPARIS","PROJE_KODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSUBESIPARIS ADD PROJE_KODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLODAT","EKALAN1")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLODAT ADD EKALAN1 NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// SERINO and SIRANO are checked separately. SERINO is also added to ZZZ_TABLODAT and
			// ZZZ_TBLSAYIM in the blocks below.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","SERINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD SERINO NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","SIRANO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD SIRANO NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLODAT","SERINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLODAT ADD SERINO NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TBLSAYIM","SERINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TBLSAYIM ADD SERINO NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","TERMINALID")==0)
			{
				// The column has no default. Existing invoice lines are stamped -1 by the UPDATE
				// that follows, while lines inserted later hold NULL unless the insert supplies a
				// terminal id.
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD TERMINALID INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_TABLOIRSALIYE SET TERMINALID='-1'";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","ANASTOKKODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD ANASTOKKODU NVARCHAR (50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// Each discount total is checked and added on its own. Rows already present hold NULL
			// until something writes them.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","ISKONTO1TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD ISKONTO1TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","ISKONTO2TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD ISKONTO2TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","ISKONTO3TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD ISKONTO3TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","ISKONTO1TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD ISKONTO1TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","ISKONTO2TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD ISKONTO2TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","ISKONTO3TOPLAMI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD ISKONTO3TOPLAMI FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// MIKTAR2 is added to the order lines first and then to the invoice lines, each on its
			// own check.
			if (mob.KolonVarmi("ZZZ_TABLOSIPARIS","MIKTAR2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD MIKTAR2 FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","MIKTAR2")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD MIKTAR2 FLOAT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLODAT","LOKALDEPO")==0)
			{
				// Existing ZZZ_TABLODAT rows are set to 1 right after the ADD. Rows inserted later
				// are NULL unless a value is given.
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLODAT ADD LOKALDEPO INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_TABLODAT SET LOKALDEPO=1";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// This ALTER targets ZZZ_TABLOURETIM, which is created earlier in the method. It has
			// to stay below that CREATE.
			if (mob.KolonVarmi("ZZZ_TABLOURETIM","ISEMRINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOURETIM ADD ISEMRINO NVARCHAR(50) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_MBTETIKET","URETIMTARIHI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD URETIMTARIHI DATETIME NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// The column is added without a default, and the UPDATE fills every existing row with
			// 1.
			if (mob.KolonVarmi("ZZZ_TABLOURETIM","URETIMNOKTASI")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOURETIM ADD URETIMNOKTASI INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_TABLOURETIM SET URETIMNOKTASI=1";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			// This definition already includes URETILENMIKTAR, so the next block only adds it to a
			// ZZZ_ISEMIRLERI built without the column.
			if (mob.tabloVarmi("ZZZ_ISEMIRLERI")==0)
			{
				sqlSatiriCalistir="CREATE TABLE [dbo].[ZZZ_ISEMIRLERI](\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[STOKKODU] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[ISEMRINO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[URETIMNOKTASI] [nchar](10) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[PARTINO] [nvarchar](50) NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[MIKTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"    [URETILENMIKTAR] [float] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[BIRIMNO] [int] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"    [TARIH] [datetime] NULL,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"\t[AKTIF] [int] NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")"; 
                mob.SQLCalistir(sqlSatiriCalistir);

				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_ISEMIRLERI","URETILENMIKTAR")==0)
			{
				// When the column is added, the UPDATE sets it to 0 on all rows present. Rows
				// inserted later are NULL unless the insert gives a value.
				sqlSatiriCalistir="ALTER TABLE ZZZ_ISEMIRLERI ADD URETILENMIKTAR FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_ISEMIRLERI SET URETILENMIKTAR=0";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOURETIM","PARTINO")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOURETIM ADD PARTINO NVARCHAR(50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_TABLOURETIMRED")==0)
			{
				// Created with ISEMRINO, PARTINO and URETIMNOKTASI from the start, which is the
				// same column set ZZZ_TABLOURETIM reaches after its ALTERs. Unlike that table, it
				// has no primary key.
				sqlSatiriCalistir="CREATE TABLE dbo.ZZZ_TABLOURETIMRED (ID int IDENTITY(1,1) NOT NULL,SUBE_KODU smallint NULL,STOK_KODU nvarchar(35) NULL,STOK_ADI nvarchar(50) NULL,DEPO_KODU smallint NULL,CEVRIM real NULL,MIKTAR real NULL,TARIH datetime NULL,ACIKLAMA nvarchar(35) NULL,BARKOD nvarchar(255) NULL,FISNO nvarchar(35) NULL,AKTARILDI int NULL,CSUBE_KODU int NULL,CDEPO_KODU int NULL,ISEMRINO nvarchar(50) NULL,PARTINO nvarchar(50) NULL,URETIMNOKTASI int NULL)";
                mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// MUSTERIKODU alone decides this whole group of twenty-five ADDs (customer codes,
			// twenty barcodes, shipment quantity and pallet columns). If MUSTERIKODU exists, none
			// of the others are attempted.
			if (mob.KolonVarmi("ZZZ_MBTETIKET","MUSTERIKODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MUSTERIKODU NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD SEVKMUSTERIKODU NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);

				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD1 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD2 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD3 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD4 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD5 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD6 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD7 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD8 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD9 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_10 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_11 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_12 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_13 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_14 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_15 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_16 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_17 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_18 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_19 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_20 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);

				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD SEVKMIKTAR FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD PALETSAYISI INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD PALETNO INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// A single check on MIKTAR_20 gates all sixty ADDs below: MIKTAR1 to MIKTAR_20 and
			// BIRIMKODU1 to BIRIMKODU_20. From 10 on, the names carry an underscore, so any code
			// that builds these names from an index has to follow that.
			if (mob.KolonVarmi("ZZZ_MBTETIKET","MIKTAR_20")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR1 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR2 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR3 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR4 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR5 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR6 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR7 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR8 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR9 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_10 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_11 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_12 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_13 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_14 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_15 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_16 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_17 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_18 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_19 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_20 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU1 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU2 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU3 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU4 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU5 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU6 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU7 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU8 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU9 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_10 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_11 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_12 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_13 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_14 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_15 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_16 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_17 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_18 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_19 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_20 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			
			// The stored procedure has its own check, so a database that already has ACIKLAMA2
			// still gets it. Neither block sets sonuc.
			if (mob.KolonVarmi("ZZZ_TABLOSAYIM","ACIKLAMA2")==0)
			{
				
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSAYIM ADD ACIKLAMA2 NVARCHAR (255) NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			// There is no procedure check on mob, so the count comes from sysobjects filtered on
			// the name and xtype 'P'. A count of 0 sends the CREATE PROCEDURE.
			if (mob.SQLSayi("SELECT COUNT(*) AS SAYI FROM sysobjects WHERE name='REZERVESTOKKULLAN' AND xtype='P'")==0)
			{

				// Records the use of reserved stock. On every call it inserts a movement row, then
				// either marks the matching reserve as used up or lowers it by @MIKTAR. When the
				// whole document has no reserve left, it opens the SEVKIYATIZLEME entry.
				sqlSatiriCalistir="CREATE PROCEDURE REZERVESTOKKULLAN (\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @STOKKODU NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @ADRESKODU NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @PARTINO NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @URETIMTARIHI SMALLDATETIME,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @YERLESTIRMETARIHI SMALLDATETIME,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @MIKTAR FLOAT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @BIRIMKODU NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @PAY FLOAT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @PAYDA FLOAT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @TERMINALID INT,\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @GIRISCIKISTIPI NCHAR(1),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @TIPI NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @FISNO NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @ASILCARI NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @ADRESCARI NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @SUBEKODU NVARCHAR(50),\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      @DEPOKODU NVARCHAR(50)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+")\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"DECLARE @SATIRID INT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"DECLARE @SISTEMDEKIMIKTAR FLOAT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"DECLARE @KALANMIKTAR FLOAT\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				// Reads the quantity of the REZERVE row that matches the terminal and every key.
				// If several rows match, the values come from the last row assigned. If none
				// match, @SISTEMDEKIMIKTAR stays NULL.
				sqlSatiriCalistir=sqlSatiriCalistir+"      SELECT @SATIRID=ID, @SISTEMDEKIMIKTAR=MIKTAR FROM ZZZ_ADRESYERLESIM WHERE TIPI='REZERVE' AND TERMINALID=@TERMINALID\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      AND STOKKODU=@STOKKODU AND ADRESKODU=@ADRESKODU AND PARTINO=@PARTINO \r\n"; 
				// The stored production date is turned into its yyyy-mm-dd text, which compares as
				// midnight of that day. A row stored at 14:30 therefore matches a 00:00 parameter
				// for the same day, but not a 14:30 parameter.
				sqlSatiriCalistir=sqlSatiriCalistir+"      AND CONVERT(NVARCHAR(10), URETIMTARIHI, 120)=@URETIMTARIHI AND FISNO=@FISNO\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      AND ASILCARI=@ASILCARI AND ADRESCARI=@ADRESCARI\r\n"; 
				// The new row is inserted on every call, before the branch, using @TIPI as passed.
				// SILINDIMI is not listed, so it takes the column default when one exists.
				sqlSatiriCalistir=sqlSatiriCalistir+"      INSERT INTO ZZZ_ADRESYERLESIM (STOKKODU,ADRESKODU,PARTINO,URETIMTARIHI,YERLESTIRMETARIHI,MIKTAR,BIRIMKODU,PAY,PAYDA,TERMINALID,GIRISCIKISTIPI,TIPI,FISNO,ASILCARI,ADRESCARI,SUBEKODU,DEPOKODU)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      VALUES (@STOKKODU,@ADRESKODU,@PARTINO,@URETIMTARIHI,@YERLESTIRMETARIHI,@MIKTAR,@BIRIMKODU,@PAY,@PAYDA,@TERMINALID,@GIRISCIKISTIPI,@TIPI,@FISNO,@ASILCARI,@ADRESCARI,@SUBEKODU,@DEPOKODU)\r\n"; 
				// If no reserve row matched, @SISTEMDEKIMIKTAR is NULL. The comparison is then
				// unknown, so the ELSE branch runs, its UPDATE touches no row, and only the insert
				// above has an effect.
				sqlSatiriCalistir=sqlSatiriCalistir+"      IF @MIKTAR>=@SISTEMDEKIMIKTAR\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            UPDATE ZZZ_ADRESYERLESIM SET SILINDIMI=1 WHERE TIPI='REZERVE' AND TERMINALID=@TERMINALID\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND STOKKODU=@STOKKODU AND ADRESKODU=@ADRESKODU AND PARTINO=@PARTINO \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND CONVERT(NVARCHAR(10), URETIMTARIHI, 120)=@URETIMTARIHI AND FISNO=@FISNO\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND ASILCARI=@ASILCARI AND ADRESCARI=@ADRESCARI\r\n"; 
				// The remaining reserve is summed across the document and customer pair for every
				// terminal and stock code. Only rows with SILINDIMI exactly 0 count.
				sqlSatiriCalistir=sqlSatiriCalistir+"            SELECT @KALANMIKTAR=SUM(MIKTAR) FROM ZZZ_ADRESYERLESIM WHERE FISNO=@FISNO AND ASILCARI=@ASILCARI AND ADRESCARI=@ADRESCARI AND TIPI='REZERVE' AND SILINDIMI=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            IF @KALANMIKTAR=0 OR @KALANMIKTAR IS NULL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            BEGIN\r\n"; 
				// A remaining total of 0, or NULL when no rows count, sets ACIK=1 on the matching
				// SEVKIYATIZLEME rows.
				sqlSatiriCalistir=sqlSatiriCalistir+"                  UPDATE SEVKIYATIZLEME SET ACIK=1 WHERE FISNO=@FISNO AND MUSTERIKODU=@ASILCARI AND ADRESKODU=@ADRESCARI\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      END ELSE \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      BEGIN\r\n"; 
				// This branch covers a partial use. For example, with a reserve of 10, using 4
				// fails 4 >= 10 and leaves 6. A second call using 6 passes 6 >= 6, and the row is
				// marked SILINDIMI=1 without its MIKTAR being changed.
				sqlSatiriCalistir=sqlSatiriCalistir+"            UPDATE ZZZ_ADRESYERLESIM SET MIKTAR=MIKTAR-@MIKTAR WHERE TIPI='REZERVE' AND TERMINALID=@TERMINALID\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND STOKKODU=@STOKKODU AND ADRESKODU=@ADRESKODU AND PARTINO=@PARTINO \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND CONVERT(NVARCHAR(10), URETIMTARIHI, 120)=@URETIMTARIHI AND FISNO=@FISNO\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"            AND ASILCARI=@ASILCARI AND ADRESCARI=@ADRESCARI\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"      END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			if (mob.fonksiyonVarmi("adresGirenMiktar")==0)
			{
				// Same sum as adresGirenMiktarSayim with one more key: the placement date must
				// also match to the minute. No matching rows returns 0. It is created whenever
				// missing, independent of any table block, and does not set sonuc.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[adresGirenMiktar](@adresKodu nvarchar(50),@stokKodu nvarchar(50), @partiNo nvarchar(50),@uretimTarihi smalldatetime,@birimKodu nvarchar(50),@depoKodu int,@subeKodu int,@yerlestirmeTarihi smallDatetime,@girisCikisTipi nvarchar (30))\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As float\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"         \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"         SELECT @VAL=SUM(MIKTAR)  FROM  ZZZ_ADRESYERLESIM WITH (NOLOCK)  WHERE (STOKKODU = @stokKodu AND ADRESKODU=@adresKodu AND PARTINO=@partiNo AND BIRIMKODU=@birimKodu) AND (URETIMTARIHI =Convert(smalldatetime,@uretimTarihi,101) AND YERLESTIRMETARIHI =Convert(smalldatetime,@yerlestirmeTarihi,101)) AND  (SUBEKODU = @subeKodu)   and (GIRISCIKISTIPI=@girisCikisTipi)     AND (DEPOKODU=@depokodu) \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"        \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"        \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  IF @VAL is NULL SET @VAL=0\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			if (mob.fonksiyonVarmi("SeriSKTBul")==0)
			{
				// Takes the expiry date from the TBLSERITRA row with the lowest SIRA_NO whose date
				// is not NULL, for the given serial and stock code. With no such row, the function
				// returns NULL.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[SeriSKTBul](@seriNo nvarchar(50),@stokKodu nvarchar(50))\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS DateTime\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As DateTime\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  SELECT TOP 1 @VAL=SON_KULLANMA_TARIHI FROM  TBLSERITRA WITH (NOLOCK)  WHERE STOK_KODU=@stokKodu AND SERI_NO=@seriNo AND NOT SON_KULLANMA_TARIHI IS NULL ORDER BY SIRA_NO ASC  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			if (mob.fonksiyonVarmi("SeriSKTBulGiris")==0)
			{
				// Looks up the expiry by lot number in ZZZ_PARTINOLAR and takes the row with the
				// highest SATIRID. With no matching row, @VAL is never assigned and NULL is
				// returned. ZZZ_PARTINOLAR is created later in this method, after this function.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[SeriSKTBulGiris](@seriNo nvarchar(50),@stokKodu nvarchar(50))\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS DateTime\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As DateTime\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  SELECT TOP 1 @VAL=ISNULL(SKT,GETDATE())  FROM  ZZZ_PARTINOLAR WITH (NOLOCK)  WHERE STOKKODU=@stokKodu AND PARTINO=@seriNo AND NOT SKT IS NULL ORDER BY SATIRID DESC\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  \r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			// Türkçe harfleri ASCII karşılıklarına çevirir (etiket satırındaki Replace zinciri
			// gibi); adres ve sayım listeleri stok adını bununla okur. İkili (BIN) harmanlama
			// büyük/küçük harfi korur: Türkçe harmanlamada 'ı' ile 'I' aynı sayılırdı.
			if (mob.fonksiyonVarmi("TRK")==0)
			{
				// For example, N'ŞEKER ÇAYI' passes through both REPLACE chains and comes out as
				// 'SEKER CAYI'. The parameter and return type are nvarchar(255), so longer input
				// is cut to 255 characters before any replacement.
				sqlSatiriCalistir="CREATE FUNCTION [dbo].[TRK](@metin nvarchar(255))\r\n";
				sqlSatiriCalistir=sqlSatiriCalistir+"RETURNS nvarchar(255)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"AS\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"BEGIN\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  DECLARE @VAL As nvarchar(255)\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  SET @VAL=REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@metin COLLATE Latin1_General_BIN,N'İ','I'),N'ı','i'),N'Ş','S'),N'ş','s'),N'Ğ','G'),N'ğ','g')\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  SET @VAL=REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(@VAL COLLATE Latin1_General_BIN,N'Ü','U'),N'ü','u'),N'Ö','O'),N'ö','o'),N'Ç','C'),N'ç','c')\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"  RETURN @VAL\r\n"; 
				sqlSatiriCalistir=sqlSatiriCalistir+"END";
                mob.SQLCalistir(sqlSatiriCalistir);
			}
			
			// PLASIYERKODU alone decides both ADDs. If it exists, KOSULKODU is not attempted.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","PLASIYERKODU")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD PLASIYERKODU NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD KOSULKODU NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","SIPARISSIRANO")==0)
			{
				// After the ADD, every existing invoice line is given sequence 1. Rows inserted
				// later are NULL unless a value is supplied.
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD SIPARISSIRANO INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				
				sqlSatiriCalistir="UPDATE ZZZ_TABLOIRSALIYE SET SIPARISSIRANO=1";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}

			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","KAMYONRAPORKODU")==0)
			{
				// Existing rows are set to an empty string rather than left NULL. The KAMYONPLAKA
				// block below does the same for its own column under its own check.
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD KAMYONRAPORKODU NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_TABLOIRSALIYE SET KAMYONRAPORKODU=''";
				mob.SQLCalistir(sqlSatiriCalistir);
				
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","KAMYONPLAKA")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD KAMYONPLAKA NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="UPDATE ZZZ_TABLOIRSALIYE SET KAMYONPLAKA=''";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			// BARKOD_21 alone decides the six ADDs that extend the barcode, quantity and unit
			// groups to 22. If BARKOD_21 is present, BARKOD_22, MIKTAR_21/22 and BIRIMKODU_21/22
			// are not attempted.
			if (mob.KolonVarmi("ZZZ_MBTETIKET","BARKOD_21")==0)
			{

				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_21 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BARKOD_22 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);

				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_21 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD MIKTAR_22 FLOAT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				
				
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_21 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_MBTETIKET ADD BIRIMKODU_22 NVARCHAR (50) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.tabloVarmi("ZZZ_PARTINOLAR")==0)
			{
				// The identity ID and a separate SATIRID are both kept. SeriSKTBulGiris orders by
				// SATIRID, not ID. AKTARILDI is added by the block below, not here.
				sqlSatiriCalistir="CREATE TABLE ZZZ_PARTINOLAR (ID int IDENTITY(1,1) NOT NULL,SATIRID INT NULL,BARKOD  nvarchar(200) NULL,STOKKODU  nvarchar(50) NULL, PALETNO  INT NULL,PARTINO nvarchar(50) NULL,  BIRIMKODU  nvarchar(50) NULL, MIKTAR  real NULL, PAY  real NULL, PAYDA  real NULL, FISNO  nvarchar(50) NULL)";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}

			if (mob.KolonVarmi("ZZZ_STOK","BARKOD4")==0)
			{
				// BARKOD4 alone decides both ADDs, including RAFYERI.
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD BARKOD4 NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sqlSatiriCalistir="ALTER TABLE ZZZ_STOK ADD RAFYERI NVARCHAR (255) NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}
			if (mob.KolonVarmi("ZZZ_PARTINOLAR","AKTARILDI")==0)
			{
				// This ADD has to stay below the CREATE of ZZZ_PARTINOLAR just above; otherwise it
				// would be sent for a table not created yet.
				sqlSatiriCalistir="ALTER TABLE ZZZ_PARTINOLAR ADD AKTARILDI INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);
				sonuc=1;
			}

			
			// Only ZZZ_TABLOIRSALIYE is checked, but DOVTIP is added to six tables. If the first
			// table has the column, none of the other five are attempted.
			if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE","DOVTIP")==0)
			{
				sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYE ADD DOVTIP INT NULL";
				mob.SQLCalistir(sqlSatiriCalistir);


                sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOIRSALIYEUST ADD DOVTIP INT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);

                sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARIS ADD DOVTIP INT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);

                sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSIPARISUST ADD DOVTIP INT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);

                sqlSatiriCalistir="ALTER TABLE ZZZ_TABLOSUBESIPARIS ADD DOVTIP INT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);

                sqlSatiriCalistir="ALTER TABLE ZZZ_TABLODAT ADD DOVTIP INT NULL";
                mob.SQLCalistir(sqlSatiriCalistir);
                sonuc=1;
			}
				
			// Shown once per pass, after all steps, and only when a flagged block ran. The text
			// tells the user the system has been updated to a new version.
			if (sonuc==1)
			{
                MessageBox.Show("Sisteminizde Sürüm Güncellemesi Yapılmıştır.");
            }

		}

	}
}
