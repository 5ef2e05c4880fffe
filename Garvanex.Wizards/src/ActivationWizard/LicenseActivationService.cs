/*
 * Talks to the activation server and manages the local license for the activation wizard. Most
 * public operations stop all server services first and restart them in a finally block, so the
 * services come back whether the step succeeds or throws. Online operations build an
 * ActivationRequest with the product type, software version and freshly gathered system data. They
 * serialize it with protobuf-net, POST it to the activation endpoint and read back an
 * ActivationReply. Any reply error other than Success becomes a GarvanexException carrying the
 * reply's error text, and license bytes are written only after a successful reply.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using activation;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Infrastructure.Exceptions;
using Garvanex.Infrastructure.Web;
using Garvanex.Wizards.Infrastructure.Tools;
using Garvanex.Wizards.Properties;
using ProtoBuf;

namespace Garvanex.Wizards.ActivationWizard
{
    public class LicenseActivationService
    {
        private readonly Uri _activateUri;
        private readonly char _productypeFirstChar;
        private readonly string _assemblyVersion;

        public LicenseActivationService()
        {
            Uri baseAddress = new Uri(Properties.Settings.Default.ActivationServerAddress);
            // The leading slash makes the path absolute, so any path in the configured server
            // address is replaced and only its scheme, host and port are kept.
            _activateUri = new Uri(baseAddress, "/Activation/Activate");
            // Only the first character of the product type's name is kept; every request sends it
            // as InstallType.
            _productypeFirstChar = InformationHelper.GetServerProductType().ToString()[0];
            // The ProductVersion of the executing assembly's file is sent as SoftwareVersion in
            // every request.
            _assemblyVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        }

        /// <summary>
        /// Builds a request with protocol version 1, and a missing id becomes Guid.Empty. Gathering
        /// the system data here can block for up to 30 seconds or throw TimeoutException before
        /// anything is sent.
        /// </summary>
        private ActivationRequest GetActivationRequest(RequestType requestType, Guid? id = null, FreeFullHdRequestForm form=null)
        {
            return new ActivationRequest
            {
                Version = 1,
                InstallType = _productypeFirstChar,
                PuId = id ?? Guid.Empty,
                RequestType = requestType,
                FreeFullHdRequestForm= form,
                SoftwareVersion = _assemblyVersion,
                Data = GenerateSystemData(TimeSpan.FromSeconds(30))
            };
        }

        public License ImportLicense(byte[] licenseBytes)
        {
            try
            {
                // Services are stopped before validation, so even unreadable bytes cause a stop
                // and restart.
                ServerHelpers.StopAllServices();
                License license;
                // The bytes are parsed before writing, so this method does not write an invalid
                // license over the current one.
                if (!TryReadLicense(licenseBytes, out license))
                {
                    throw new GarvanexException(Resources.LicenseActivationService_ImportLicense_Error);
                }
                ServerHelpers.WriteLicense(licenseBytes);
                return license;
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        /// <summary>
        /// Any exception from parsing is reported as false with license left null, and the
        /// exception itself is discarded.
        /// </summary>
        public bool TryReadLicense(byte[] licenseBytes, out License license)
        {
            license = null;
            try
            {
                license = InformationHelper.GetLicenseInformation(licenseBytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public License ActivateFreeFullHdLicense(FreeFullHdRequestForm freeFullHdRequestForm)
        {
            try
            {
                ServerHelpers.StopAllServices();

                // No purchase id is passed, so PuId is Guid.Empty and the form data carries the
                // request.
                ActivationReply activateLicenseReply = ExecuteRequestOnline(GetActivationRequest(RequestType.RequestCynotecFreeFullHdLicense,null, freeFullHdRequestForm));
                if (activateLicenseReply.Error != RequestError.Success)
                {
                    throw new GarvanexException(ActivationReply.GetErrorText(activateLicenseReply.Error).ToUi());
                }
                ServerHelpers.WriteLicense(activateLicenseReply.LicenseBytes);
                License license = InformationHelper.GetLicenseInformation(activateLicenseReply.LicenseBytes);
                return license;
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        /// <summary>
        /// Sends the same request as ActivateFreeFullHdLicense and writes the returned license, but
        /// does not stop or restart the services around the write.
        /// </summary>
        public License ActivateFreeFullHdLicense1(FreeFullHdRequestForm freeFullHdRequestForm)
        {
            
                ActivationReply activateLicenseReply = ExecuteRequestOnline(GetActivationRequest(RequestType.RequestCynotecFreeFullHdLicense,null, freeFullHdRequestForm));
                if (activateLicenseReply.Error != RequestError.Success)
                {
                    throw new GarvanexException(ActivationReply.GetErrorText(activateLicenseReply.Error).ToUi());
                }
                ServerHelpers.WriteLicense(activateLicenseReply.LicenseBytes);
                License license = InformationHelper.GetLicenseInformation(activateLicenseReply.LicenseBytes);
                return license;
        }

        public License ActivateLicenseKeyOnline(Guid licenseKey)
        {
            try
            {
                ServerHelpers.StopAllServices();

                // The license key is sent as the request's PuId.
                ActivationReply activateLicenseReply = ExecuteRequestOnline(GetActivationRequest(RequestType.ActivatePurchaseLicense, licenseKey)); 
                if (activateLicenseReply.Error != RequestError.Success)
                {
                    throw new GarvanexException(ActivationReply.GetErrorText(activateLicenseReply.Error).ToUi());
                }

                ServerHelpers.WriteLicense(activateLicenseReply.LicenseBytes);
                License license = InformationHelper.GetLicenseInformation(activateLicenseReply.LicenseBytes);
                return license;
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        public License DeactivateOnline()
        {
            try
            {
                ServerHelpers.StopAllServices();

                // The purchase id of the installed license tells the server which license to
                // deactivate.
                License license = ServerHelpers.GetLicense();
                ActivationReply deactivateLicenseReply = ExecuteRequestOnline(GetActivationRequest(RequestType.DeactivatePurchaseLicense, license.PurchaseId));
                if (deactivateLicenseReply.Error != RequestError.Success)
                {
                    throw new GarvanexException(ActivationReply.GetErrorText(deactivateLicenseReply.Error).ToUi());
                }
                // The local license is removed only after the server confirms. The returned
                // license is whatever ServerHelpers reports once the local one is gone.
                ServerHelpers.RemoveLicense();
                return ServerHelpers.GetLicense();
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        /// <summary>
        /// Removes the local license without contacting the server, then returns what ServerHelpers
        /// reports afterwards.
        /// </summary>
        public License RemoveLicense()
        {
            try
            {
                ServerHelpers.StopAllServices();
                ServerHelpers.RemoveLicense();
                return ServerHelpers.GetLicense();
            }
            finally
            {
                ServerHelpers.TryStartAllServices();
            }
        }

        private WebRequest GetWebRequest(ActivationRequest activationRequest)
        {
            byte[] requestBytes;
            // The request is serialized to a byte array first so that ContentLength can be set
            // before the body stream is opened.
            using (MemoryStream requestMemoryStream = new MemoryStream())
            {
                Serializer.Serialize(requestMemoryStream, activationRequest);
                requestBytes = requestMemoryStream.ToArray();
            }

            HttpWebRequest httpWebRequest = WebRequest.CreateHttp(_activateUri);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.ContentLength = requestBytes.Length;

            using (Stream requestStream = httpWebRequest.GetRequestStream())
            {
                requestStream.Write(requestBytes, 0, requestBytes.Length);
            }
            return httpWebRequest;
        }

        private ActivationReply ExecuteRequestOnline(ActivationRequest activationRequest)
        {
            // WebHelper receives a factory rather than a built request, so WebHelper decides when
            // GetWebRequest serializes the body and writes it.
            using (WebResponse webResponse = WebHelper.GetResponse(() => GetWebRequest(activationRequest)))
            using (Stream responseStream = webResponse.GetResponseStream())
            {
                // The response body is read as a protobuf-encoded ActivationReply.
                return Serializer.Deserialize<ActivationReply>(responseStream);
            }
        }

        /// <summary>
        /// Public entry point that uses the same 30-second budget as the activation requests.
        /// </summary>
        public byte[] GenerateSystemData()
        {
            return GenerateSystemData(TimeSpan.FromSeconds(30));
        }
        
        private byte[] GenerateSystemData(TimeSpan timeout)
        {
            DateTime timeoutTime = DateTime.Now + timeout;
            // Retries every 250 ms, swallowing each failure, until the deadline passes. If every
            // call fails at once, a 30-second budget allows roughly 120 attempts before
            // TimeoutException is thrown.
            while (DateTime.Now <= timeoutTime)
            {
                try
                {
                    return InformationHelper.GetAdditionalInformation();
                }
                catch (Exception)
                {
                }
                Thread.Sleep(250);
            }
            throw new TimeoutException("Unable to read system data.");
        }
    }
}
