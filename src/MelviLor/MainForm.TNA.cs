/*
 * Reads and writes a device's T&A settings: sixteen code labels packed into one 768-byte block,
 * plus a required flag, mirrored into the textBoxCodeN boxes and checkBoxTNARequired. getTNAConfig
 * fills the form and returns the config, which the caller caches in m_TNAConfig. setTNAConfig
 * starts from that cached entry, so a device must have been read before it is written.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Torvinix;

namespace MelviLor
{
	partial class MainForm
	{
		
		private BS2TNAConfig getTNAConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Get TNA config");

            BS2TNAConfig tnaConfig;
            BS2ErrorCode result = (BS2ErrorCode)API.BS2_GetTNAConfig(sdkContext, deviceID, out tnaConfig);
            if (result == BS2ErrorCode.BS_SDK_SUCCESS)
            {
            	byte[] tnaLabel = tnaConfig.tnaExtInfo.tnaLabel;

			    // Slot i is copied out of the block, decoded as UTF-8 with its zero padding
			    // trimmed, and shown in the box named textBoxCode(i+1), so slot 0 feeds
			    // textBoxCode1.
			    for (int i = 0; i < 16; i++)
			    {
			        var targetBytes = new byte[768];
			        for (int j = 0; j < 48; j++)
			        {
			            targetBytes[j] = tnaLabel[i * 48 + j];
			        }

			        string code = System.Text.Encoding.UTF8.GetString(targetBytes).Trim('\0');
                    TextBox textBox = groupBoxTNA.Controls["textBoxCode" + (i+1)] as TextBox;
                    
                    textBox.Text = code;
			    }
			    
                // A tnaRequired of 1 checks the box; any other value clears it.
                checkBoxTNARequired.Checked = (tnaConfig.tnaInfo.tnaRequired == 1);
            }
            else
            {
                Util.Logger.WriteLine("----BS2_GetTNAConfig ERROR");
                return tnaConfig;
            }

            Util.Logger.WriteLine("--Done");

            return tnaConfig;
        }
		
        /// <summary>
        /// Builds the new config from the slot cached by readConfigurations, so the device must
        /// have been read first. Fields other than the labels and tnaRequired go back as they were
        /// read. Returns true only when the device accepts the write.
        /// </summary>
        private bool setTNAConfig(UInt32 deviceID)
        {
            Util.Logger.WriteLine("--Set TNA config");
            BS2TNAConfig tnaConfig;
            int deviceIndex;
            deviceIndex = Device_GetIndex(deviceID);
            
            tnaConfig = m_TNAConfig[deviceIndex];

            byte[] tnaLabel = tnaConfig.tnaExtInfo.tnaLabel;

            // Cleared first so a shorter code leaves zero bytes behind it rather than the tail of
            // the old code.
            Array.Clear(tnaLabel, 0, tnaLabel.Length);
			
            for (int i = 0; i < 16; i++)
			{
                TextBox textBox = groupBoxTNA.Controls["textBoxCode" + (i+1)] as TextBox;
				
				string label = textBox.Text;
				// Each label is written at offset i * 48 and cut after the last whole character that
				// fits in its 48 bytes, so a long code never runs into the next code's slot.
				int charsUsed, bytesUsed;
				bool completed;
				System.Text.Encoding.UTF8.GetEncoder().Convert(label.ToCharArray(), 0, label.Length, tnaLabel, i * 48, 48, true, out charsUsed, out bytesUsed, out completed);
			}

			Buffer.BlockCopy(tnaLabel, 0, tnaConfig.tnaExtInfo.tnaLabel, 0, 768);
			
			tnaConfig.tnaInfo.tnaRequired = (checkBoxTNARequired.Checked) ? (byte)1 : (byte)0;

            BS2ErrorCode result = (BS2ErrorCode)API.BS2_SetTNAConfig(sdkContext, deviceID, ref tnaConfig);
            if (result != BS2ErrorCode.BS_SDK_SUCCESS)
            {
                Util.Logger.WriteLine("----BS2_SetTNAConfig ERROR: " + result.ToString());
            }

            Util.Logger.WriteLine("--Done");

            return result == BS2ErrorCode.BS_SDK_SUCCESS;
        }
	}
}
