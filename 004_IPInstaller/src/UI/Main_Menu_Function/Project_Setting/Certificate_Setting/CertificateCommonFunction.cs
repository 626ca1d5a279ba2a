/*
 * Helpers for the certificate setting screens that work on RadGridView rows and on a
 * RemoteDevice's SSL and 802.1x certificate state. Grid helpers treat cell 0 as a bool check box,
 * cell 1 as the text sort key and the "columnMAC" cell as the row key. Device queries answer
 * whether a named client or CA certificate exists, pick a default, or tell whether a certificate
 * is in use. SetCertificateInfomation looks up certificate data and fills CertificateInfomation
 * objects through the shared certController. It stores them in row.Tag as a single object or as a
 * two-slot array, depending on the overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IP_Installer.Device;
using Telerik.WinControls.UI;
using IP_Installer.Common;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    public class CertificateCommonFunction
    {
        /// <summary>
        /// Holds the SSLcertificateWrapper singleton, so every CertificateInfomation built here is
        /// filled by the same instance.
        /// </summary>
        public SSLcertificateWrapper certController = SSLcertificateWrapper.Instance;

        /// <summary>
        /// Resets cell 6 to "-" on each row whose cell 3 holds a value other than "-". Rows whose
        /// cell 3 is null or "-" keep their cell 6 unchanged.
        /// </summary>
        public void InitResult(RadGridView gridView)
        {
            // BeginUpdate and EndUpdate bracket the loop so the grid refreshes once rather than
            // once per edited cell.
            gridView.BeginUpdate();
            foreach (GridViewRowInfo row in gridView.Rows)
            {

                if ((row.Cells[3] != null) && (row.Cells[6] != null))
                {
                    if ((row.Cells[3].Value != null) && !((string)row.Cells[3].Value).Equals("-"))
                    {
                        row.Cells[6].Value = "-";

                    }

                }


            }
            gridView.EndUpdate();
        }

        //gridView의 LeftCheckBox에 체크된 row 검색
        public GridViewRowInfo SearchRowInfo(RadGridView gridView, string mac)
        {
            // Returns the first row that is checked in cell 0 and whose MAC text exactly equals
            // mac, or null. A matching MAC on an unchecked row is skipped.
            foreach (GridViewRowInfo row in gridView.Rows)
            {
                if ((row.Cells[0] != null) && (row.Cells[0].Value != null) && ((bool)row.Cells[0].Value == true))
                {
                    if ((row.Cells["columnMAC"] != null) && (row.Cells["columnMAC"].Value != null))
                    {
                        if ((row.Cells["columnMAC"].Value).ToString().Equals(mac))
                        {
                            return row;
                        }
                    }
                }
            }

            return null;
        }

        //gridView의 각 row 의 LeftCheckbox 중에 check 체가 하나라도 있는지 체크
        public bool isChecked(RadGridView gridView)
        {
            // Stops at the first checked row. An empty grid or a grid with no checked rows gives
            // false, which matches GetCheckedCount returning 0.
            foreach (GridViewRowInfo row in gridView.Rows)
            {
                if (row.Cells[0] != null && (row.Cells[0].Value != null))
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Uses the same cell 0 test as isChecked, but visits every row instead of stopping early.
        /// </summary>
        public int GetCheckedCount(RadGridView gridView)
        {
            int retVal = 0;
            foreach (GridViewRowInfo row in gridView.Rows)
            {
                if (row.Cells[0] != null && (row.Cells[0].Value != null))
                {
                    if ((bool)row.Cells[0].Value)
                    {
                        retVal++;
                    }
                }

            }

            return retVal;
        }

        /// <summary>
        /// Shows a modal password dialog. On cancel it returns null; on OK it accepts only
        /// passwords of 4 or more characters.
        /// </summary>
        public string EnterPassword()
        {
            ProjectPasswordForm prjPwForm = new ProjectPasswordForm();
            
            prjPwForm.TopMost = true;
            if (prjPwForm.ShowDialog() == DialogResult.OK)
            {
                // For example, "abc" (length 3) raises the warning and opens a fresh dialog
                // through recursion, while "abcd" is returned.
                if (prjPwForm.Password.Length < 4)
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Try one with at least 4 characters."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return EnterPassword();

                }
                else
                {
                    return prjPwForm.Password;
                }
            }


            return null;
        }

        /// <summary>
        /// Searches the client list only for devices whose MaxCertificates is set and above 0. It
        /// returns the matching entry's CertificateName, or an empty string, never null, in every
        /// other case.
        /// </summary>
        public string getCertificateName(RemoteDevice device, string ClientCertName)
        {
            if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
            {
                if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                {
                    HttpCertificateData der = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, ClientCertName);

                    if (der != null)
                        return der.CertificateName;

                }
            }
            return string.Empty;
        }

        #region 디바이스의 CERT, CA 정보 조회
        /// <summary>
        /// On devices with MaxCertificates above 0, the result comes only from the client list, and
        /// the public certificate check below is never reached. Other devices are checked against
        /// the installed public certificate name.
        /// </summary>
        public bool CheckClientCertificate_In_Deivce(RemoteDevice device, string ClientCertName)
        {
            if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
            {
                if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                {
                    // A client list with exactly one entry answers false without searching by
                    // name.
                    if (device.Security.SSL.ClientCertificateList.Count == 1)
                        return false;

                        HttpCertificateData data = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, ClientCertName);

                    if (data != null)
                        return true;
                    else
                        return false;
                }
            }

            // Reached only when MaxCertificates is unset or 0. The match is true only if a public
            // certificate is installed and its name equals ClientCertName exactly.
            if (device.Security.SSL.PublicCertificateInstalled)
            {
                if (device.Security.SSL.PublicCertificateName.Equals(ClientCertName))
                    return true;
            }
            return false;
        }

        public int GetClientCertificateCount(RemoteDevice device)
        {
            return device.Security.SSL.ClientCertificateList.Count;
        }

        /// <summary>
        /// Devices without MaxCertificates above 0 always give false, since there is no fallback
        /// like the client check has.
        /// </summary>
        public bool CheckCaCertificate_In_Deivce(RemoteDevice device, string CertName)
        {
            if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
            {
                if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                {
                    HttpCertificateData data = device.Security.SSL.SearchCertificateData(device.Security.SSL.CACertificateList, CertName);

                    if (data != null)
                        return true;
                    else
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the CertificateName of the first CA entry whose Type is exactly "Unique". It
        /// returns null for an empty list or when no entry has that Type.
        /// </summary>
        public string GetDefaultCaCertificateName(RemoteDevice device)
        {
            if (GetCaCertificateCount(device) > 0)
            {
                foreach (HttpCertificateData certData in device.Security.SSL.CACertificateList)
                {
                    if (certData.Type.Equals("Unique"))
                        return certData.CertificateName;
                }
            }
            return null;
        }

        /// <summary>
        /// Same rule as GetDefaultCaCertificateName, applied to the client certificate list.
        /// </summary>
        public string GetDefaultClientCertificateName(RemoteDevice device)
        {
            if (GetClientCertificateCount(device) > 0)
            {
                foreach (HttpCertificateData certData in device.Security.SSL.ClientCertificateList)
                {
                    if (certData.Type.Equals("Unique"))
                        return certData.CertificateName;
                }
            }
            return null;
        }

        public int GetCaCertificateCount(RemoteDevice device)
        {
            return device.Security.SSL.CACertificateList.Count;
        }

        /// <summary>
        /// Returns false only when both 802.1x certificates in use are empty or default-looking.
        /// The CA name must be empty or contain "rootca", and the client name must be empty or
        /// contain "default".
        /// </summary>
        public bool IsEmptyOrDefault802DotUseInCert(RemoteDevice device)
        {
            string Ca802Cert = device.Security.Data802Dot1x.CACertificateInUse;
            string Client802Cert = device.Security.Data802Dot1x.ClientCertificateInUse;

            // For example, CA "" with client "mycert" gives true, and CA "rootca1" with client
            // "default_cert" gives false. Contains is case-sensitive, so "RootCA" does not count
            // as default.
            if (string.IsNullOrEmpty(Ca802Cert) || Ca802Cert.Contains("rootca"))
            {
                if (string.IsNullOrEmpty(Client802Cert) || Client802Cert.Contains("default"))
                {
                    return false;
                }
            }
            return true;
        }
    
        /// <summary>
        /// Always false unless the SSL Policy text contains "HTTPSPublic". isOld then chooses which
        /// name is compared with certName: the installed public certificate name, or
        /// CertificateInUse.
        /// </summary>
        public bool IsDmCertInUse(RemoteDevice device, bool isOld, string certName)
        {
            if (device.Security.SSL.Policy.Contains("HTTPSPublic"))
            {
                if (isOld)
                {
                    if (device.Security.SSL.PublicCertificateInstalled)
                    {
                        if (device.Security.SSL.PublicCertificateName.Equals(certName))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (device.Security.SSL.CertificateInUse.Equals(certName))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion 디바이스의 CERT, CA 정보 조회



        /// <summary>
        /// Builds one CertificateInfomation and stores it directly in row.Tag. If the name is not
        /// found, row.Tag is left as it was.
        /// </summary>
        public void SetCertificateInfomation(RemoteDevice device, GridViewRowInfo row, CertificateManagementForm.CertType certType, string certName)
        {
            CertificateInfomation certInfo = new CertificateInfomation();

            HttpCertificateData certData;
            // Client and CA_Setting types search the CA list, and every other type searches the
            // client list. Callers rely on this mapping to choose the list.
            if (certType == CertificateManagementForm.CertType.Client || certType == CertificateManagementForm.CertType.CA_Setting)
            {
                certData = device.Security.SSL.SearchCertificateData(device.Security.SSL.CACertificateList, certName);
            }
            else
            {
                certData = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, certName);
            }

            if (certData != null)
            {
                
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SUBJECT, "Subject", certData.Subject);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME_WEB, "SubjectAlternativeName", certData.SubjectAlternativeName);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.ISSUER, "Issuer", certData.Issuer);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.FROM, "Valid From", certData.IssueDate.ToLocalTime().ToString());
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.TO, "Valid To", certData.ExpiryDate.ToLocalTime().ToString());
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.VERSION, "Version", certData.Version);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SERIAL, "Serial Number", certData.SerialNumber);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.ALGORITHM, "Signature Algorithm", certData.Signature);
                certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.THUMBPRINT, "Thumbprint", certData.Thumbprint);


                row.Tag = certInfo;
            }

        }

        /// <summary>
        /// Stores a two-slot array in row.Tag, with slot 0 for the client certificate and slot 1
        /// for the CA certificate. A slot stays null when its name is null, empty or "-", or when
        /// the lookup fails. The Tag is replaced even when both slots are null.
        /// </summary>
        public void SetCertificateInfomation(RemoteDevice device, GridViewRowInfo row, string ClientCertName, string CaCertName)
        {
            CertificateInfomation[] certInfoArry = new CertificateInfomation[2];

            HttpCertificateData certData;

            //Client Cert
            if (!string.IsNullOrEmpty(ClientCertName) && !ClientCertName.Equals("-"))
            {
                CertificateInfomation certInfo = new CertificateInfomation();

                certData = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, ClientCertName);
                if (certData != null)
                {
                    WriteCertInfo(certInfo, certData);
                    certInfoArry[0] = certInfo;

                }
                else
                {
                    Console.WriteLine("IP:" + device.Network.IPAddress + " / 클라이언트 인증서 : " + ClientCertName + " 찾지 못함");
                    certInfoArry[0] = null;
                }
            }

            //CA Cert
            if (!string.IsNullOrEmpty(CaCertName) && !CaCertName.Equals("-"))
            {
                CertificateInfomation certInfo = new CertificateInfomation();

                certData = device.Security.SSL.SearchCertificateData(device.Security.SSL.CACertificateList, CaCertName);
                if (certData != null)
                {
                    WriteCertInfo(certInfo, certData);

                    certInfoArry[1] = certInfo;
                }
                else
                {
                    Console.WriteLine("IP:" + device.Network.IPAddress + " / CA 인증서 : " + CaCertName + " 찾지 못함");
                    certInfoArry[1] = null;
                }
            }

            row.Tag = certInfoArry;
            
        }

        /// <summary>
        /// Writes the nine display fields in a fixed order. Both validity dates are converted to
        /// local time and formatted with the default DateTime.ToString.
        /// </summary>
        private void WriteCertInfo(CertificateInfomation certInfo, HttpCertificateData certData)
        {
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SUBJECT, "Subject", certData.Subject);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME_WEB, "SubjectAlternativeName", certData.SubjectAlternativeName);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.ISSUER, "Issuer", certData.Issuer);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.FROM, "Valid From", certData.IssueDate.ToLocalTime().ToString());
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.TO, "Valid To", certData.ExpiryDate.ToLocalTime().ToString());
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.VERSION, "Version", certData.Version);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.SERIAL, "Serial Number", certData.SerialNumber);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.ALGORITHM, "Signature Algorithm", certData.Signature);
            certController.WriteCertInfo(certInfo, CertificateInfomation.INFO_TYPE.THUMBPRINT, "Thumbprint", certData.Thumbprint);
        }

        public void SortGridViewByIP(RadGridView gridView)
        {
            if (gridView.Rows.Count > 0)
            {
                // Copies the rows into a separate list first, because gridView.Rows.Clear below
                // would otherwise empty the collection being re-added.
                List<GridViewRowInfo> sortRows = gridView.Rows.ToList().ConvertAll(s => s);
                sortRows = ((System.Collections.Generic.IEnumerable<Telerik.WinControls.UI.GridViewRowInfo>)sortRows).OrderBy(x => { if (x.Cells[1] == null) return null; else return (string)x.Cells[1].Value; }).ToList<Telerik.WinControls.UI.GridViewRowInfo>();

                gridView.Rows.Clear();

                gridView.BeginUpdate();
                gridView.Rows.AddRange(sortRows.ToArray());
                gridView.EndUpdate();
            }

        }
    }
}
