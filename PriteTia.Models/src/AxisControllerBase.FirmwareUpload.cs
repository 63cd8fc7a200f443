using System;
using System.ComponentModel.DataAnnotations.Schema;
using PrilaRio.dnaFusion;
using Telerik.OpenAccess;

namespace PriteTia.Models
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using System.Threading;
    using System.Threading.Tasks;

    using PriteTia.Communication;
    using PriteTia.Communication.AccessControl;
    using PriteTia.Communication.AccessControlAxis;
    using PriteTia.Communication.Clients;
    using PriteTia.Communication.Device;
    using PriteTia.Communication.Pacs;
    using PriteTia.Communication.ServiceModel;
    using PriteTia.Models.Events;

    using Newtonsoft.Json;

    using SmartInspect;

    using Telerik.OpenAccess;
    using System.Xml.XPath;
    using PriteTia.Exceptions;
    using PriteTia.Communication.Events;
    using PriteTia.Communication.TimeSchedule;

    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController
        where T : IControllerMessenger
    {
        public async Task DownloadTimeSchedules(DNAFusionDbContext context)
        {
            try
            {
                var client = this.GetClient<TimeScheduleClient>();
                var timeSchedulesResponse = await client.GetTimeSchedulesAsync();
                // A null list ends the download without saving anything.
                if (timeSchedulesResponse == null) return;
                var timeScheduleIds = timeSchedulesResponse.Ids;

                var timeSchedules = (await client.GetTimeSchedulesInfoAsync(timeSchedulesResponse.Ids)).ToList();
                foreach (var id in timeScheduleIds)
                {
                    // Ids that have no matching info entry are logged and skipped, so one missing
                    // schedule does not stop the rest.
                    var schedule = timeSchedules.FirstOrDefault(x => x?.Id == id);
                    if (schedule == null)
                    {
                        this.SiSession.LogError(string.Format("Couldn't get schedule with id: {0}", id));
                        continue;
                    }
                    var newDaySchedules = await client.GetTimeSchedulesWeeklyDefaultDayInfoAsync(id);
                    foreach (var daySchedule in newDaySchedules)
                    {
                        schedule.DaySchedules.Add(DayScheduleMapper.Instance.MapFrom(daySchedule));
                    }

                    // Mapping failures are logged per schedule, so the remaining schedules are
                    // still mapped.
                    try
                    {
					    TimeScheduleMapper.Instance.MapTo(context, schedule, this.UniqueKey);
                    }
                    catch(Exception ex)
                    {
                        this.SiSession.LogException(ex);
                    }
                }

                // All mapped schedules are saved in a single call after the loop, so a failure
                // here saves none of them.
                await context.SaveChangesAsync();
            }
            catch (Exception exception)
            {
                this.SiSession.LogException(exception);
            }
        }

	    private async Task<SupportedFirmwareUpgradeModes> GetSupportedFirmwareUpgradeModes()
	    {
		    try
		    {
			    // Use Argument so AxisCommunicationHelper can deserialize the message into the correct version.

				var response = await this.GetClient<DeviceClient>().ExecuteRequestArgument<GetSupportedUpgradeModesResponse>(new GetSupportedUpgradeModesRequest());

			    if (response == null)
				    return SupportedFirmwareUpgradeModes.None;

			    var modes = response.UpgradeModes.Select(x => x.ToString());
				// A response that lists Preserve maps to Both. Any other non-null response maps to
				// PreserveUpgradeOnly.
				return modes.Contains(UpgradeMode.Preserve) ? SupportedFirmwareUpgradeModes.Both : SupportedFirmwareUpgradeModes.PreserveUpgradeOnly;
			}
		    catch (Exception)
		    {
			    // A failed query is treated the same as an unsupported one, so callers fall back
			    // instead of failing.
			    return SupportedFirmwareUpgradeModes.None;
			}
	    }

		private async Task<byte[]> UpgradeFirmware(Uri uri, String firmware)
		{
			var request = WebRequest.Create(uri) as HttpWebRequest;
			if (request != null)
			{
				request.Headers[HttpRequestHeader.Authorization] = "Basic " + String.Format("{0}:{1}", UserName, Password).ToBase64();
				request.PreAuthenticate = true;
			}

			using (var httpResponse = await request.GetResponseAsync() as HttpWebResponse)
			{
				// A missing or empty response stops here, before the device is queried for its
				// upgrade modes.
				if (httpResponse == null || httpResponse.ContentLength <= 0)
					return null;

				var supportedMode = await this.GetSupportedFirmwareUpgradeModes();
				switch (supportedMode)
				{
					case SupportedFirmwareUpgradeModes.None:
						// Device doesn't support any upgrade method, try SOAP scheme
						return await this.UpgradeFirmwareVapix(firmware);
					case SupportedFirmwareUpgradeModes.PreserveUpgradeOnly:
						// Device supports only PUF method
						await this.StartFirmwareUpgrade();
						return null;
					case SupportedFirmwareUpgradeModes.Both:
						// Device supports both NIF and PUF methods, first the NIF shall be used.
						var upgradeFormData = new[]
						{
							new KeyValuePair<string, string>("system-upgrade-execute", "Upgrade")
						};
						var systemWebResponse = await this.Request(this.Uri.ForSystemUpgrade(),
							                            HttpMethod.Post,
							                            upgradeFormData) as HttpWebResponse;
						// A POST that yields no HttpWebResponse falls back to the flash upgrade.
						if (systemWebResponse == null)
						{
							await this.StartFirmwareUpgrade();
							return null;
						}

						const int expectation = 200;
						// Only status 200 counts as success. Any other status becomes a
						// ResponseException.
						if (systemWebResponse.StatusCode != (HttpStatusCode)expectation)
						{
							throw new ResponseException(HttpMethod.Post, systemWebResponse.StatusCode, expectation);
						}

						return null;
				}
				return null;
			}
		}

		private async Task<byte[]> UpgradeFirmwareVapix(String firmware)
		{
			var response = await this.StartFirmwareUpgrade();

			// Without a session id there is no firmware payload to return.
			if (response.SessionId == null)
				return null;

			var sessionId = response.SessionId;

			if (firmware != null)
			{
				// Every "{SessionId}" placeholder is replaced before the text is decoded from
				// Base64.
				firmware = firmware.Replace("{SessionId}", sessionId);
			}
			return Convert.FromBase64String(firmware);
		}

		private async Task<string> UpgradeSystemFirmware(DeviceClient wrapper, byte[] firmware)
		{
		    // Resets cache since model will change in new firmware version
		    CameraModels = new Dictionary<String, CachedCameraModelInformation>();

		    var request = this.CreateRequest(this.Uri.ForSystemUpgrade(), HttpMethod.Post, "application/octet-stream");
		    request.ContentLength = firmware.Length;
		    request.Credentials = new NetworkCredential(this.UserName, this.Password);
		    request.PreAuthenticate = true;
		    request.AllowWriteStreamBuffering = false;
		    request.SendChunked = true;
		    // The normal download timeout applies until one of the later branches replaces it.
		    request.Timeout = this.DownloadTimeout;
		    var start = DateTime.Now.Ticks;
		    var percent = 10;
		    var info = GetDeviceInformationResponse.Empty;
		    var fragmentSize = 100000;

		    try
		    {
			    // If the device information request fails, info stays Empty and the upload goes
			    // ahead anyway.
			    info = MapToLatestVersion<GetDeviceInformationResponse>(await wrapper.ExecuteRequestArgument(new GetDeviceInformationRequest()));
			}
		    catch (Exception)
		    {
		    }

		    try
		    {
			    Task downloadTask;
			    using (var stream = request.GetRequestStream())
			    {
				    var p = 0;
				    // Integer rounding intentional to break packages in about 100 kB fragments
				    var fragments = firmware.Length/fragmentSize;
				    Task<Stream> responseTask = null;

				    for (var packageNumber = 0; packageNumber < fragments; packageNumber++)
				    {
					    #region Check for task cancellation

					    // For images over 10,000,000 bytes, the response is requested early while
					    // many fragments remain. The responseTask == null check makes this happen
					    // once. On a later pass, once that response has completed, the else branch
					    // reads it and either returns or cancels the upgrade.
					    if (firmware.Length > 10000000 && packageNumber*2 < fragments - 5 && responseTask == null)
					    {
						    try
						    {
							    // The idle timeout replaces the download timeout once the early
							    // response has been requested.
							    request.Timeout = this.DownloadIdleTimeout;
							    responseTask = request.GetResponseAsync().ContinueWith((t) => t.Result.GetResponseStream());
						    }
						    catch (Exception)
						    {
						    }
					    }
					    else if (responseTask != null && responseTask.IsCompleted)
					    {
						    var responseStream = await responseTask;
						    // We just cancel firmware upgrading if aggregate exception occurs
						    // If on the other hand returned stream is incorrect form data response
						    // we threat it as we succeed on sending our stream
						    if (!(responseStream.ProcessResponse() is AggregateException))
						    {
							    return null;
						    }

						    if (this.writer != null)
						    {
							    this.msg.Line("Device rejected the firmware.");
							    StreamWriterProxy.Close(ref this.writer);
						    }
						    throw new OperationCanceledException();
					    }

					    #endregion

					    downloadTask = stream.WriteAsync(firmware, packageNumber * fragmentSize, fragmentSize);
					    await downloadTask;

					    // p is set to packageNumber only at the end of each pass, so it trails by
					    // one. With 10 fragments, the first two passes both report 10%, and the
					    // last pass reports 100%.
					    var progress = ((p + 1)*100)/(firmware.Length/fragmentSize);

					    if (this.sendProgress && this.UserSession.Progress < AxisMessageTypes.FirmwareUpgradeStart)
					    {
						    var now = DateTime.Now.Ticks;
						    var elapsed = (now - start);

						    // Ticks are 100 ns units, so multiplying by 10,000,000 turns bytes per
						    // tick into bytes per second. For example, 200,000 bytes in 10,000,000
						    // ticks gives 200,000 B/s.
						    var byteRate = (((p + 1)*fragmentSize)/(double) elapsed)*10000000;
						    // This is the remaining bytes divided by the rate, in seconds, with
						    // half a unit added for rounding. It is only sent while the session
						    // progress is below FirmwareUpgradeStart.
						    var estimatedTime = (((firmware.Length - (long) (p + 1)*fragmentSize) + (byteRate/2))/byteRate) + 0.5;

						    try
						    {
							    this.SendMessage(AxisHubMessageType.ProgressUpdate, new Dictionary<String, String>
							                                                         {
								                                                         { "Progress", progress.ToString() },
								                                                         { "Estimated", estimatedTime.ToString() }
							                                                         });
						    }
						    catch(Exception ex)
						    {
							    this.SiSession.LogError(ex.Message);
						    }
					    }

					    var I = 0;
					    // Try to send progress debug text to device (if support is there)
					    if (this.IsTelnetSupportedDevice == "Yes" && this.writer != null &&
					        (this.SupportsTelnetConfigurationCachePngFiles() || this.SupportsTelnetConfigurationOldDefaultSettingsFile() || this.SupportsTelnetConfigurationNewDefaultSettingsFile()))
					    {
						    // Write debug text to console if progress is "percent"%
						    // Using this method we only send progress messages to the device console every 10%
						    if (progress == percent)
						    {
							    const String ch = ".";
							    do
							    {
								    this.writer.Write(ch);
								    I++;
							    } while (I <= 50);

							    this.msg.Line(" Current state: '{0}%' of total firmware file sent to device '{1}'", percent, this.BlockNameToken);
							    if (percent >= 90)
								    this.msg.Line("Device should reset when ready with jump to new firmware");

							    percent += 10;
						    }
					    }

					    p = packageNumber;
				    }

				    // This writes the bytes left over after the whole fragments, and is skipped
				    // when the length is an exact multiple of fragmentSize.
				    var finalOffset = fragments * fragmentSize;
				    var finalCount = firmware.Length - finalOffset;
				    if (finalCount > 0)
				    {
					    downloadTask = stream.WriteAsync(
						    firmware,
						    finalOffset,
						    finalCount);
					    await downloadTask;
				    }
			    }

			    if (this.sendProgress && this.UserSession.Progress < AxisMessageTypes.FirmwareUpgradeStart)        
				    this.SendMessage(AxisHubMessageType.ProgressUpdate, new Dictionary<String, String> { { "Progress", "100" } });

				// The model-specific timeout and wait only apply when a product number was
				// obtained.
				if (info.ProductNumber != "N/A")
			    {
				    // Some cameras needs a longer timeout to allow the file decompression process in the camera to be finalized.
				    // 180 sec is the value that has worked on test done so far. If any camera need a longer timeout in the future, the value can be changed.

				    var cameraModels = new List<string>(new[]
				                                        {
					                                        "M1054", "M1065-L", "M3064-V", "M3065-V", "M3066-V", "M3067-P", "M3068-P", "M3116", "M3125-LVE", "M3203", "M3204",
															// Axis starter series model name don't match AP-Menu speedy upgrade
					                                        "M54", "P58", "F98"
				                                        });

				    // The prefix is the run of leading letters, e.g. "Q1775-LE" gives "Q". A model
				    // matches by its full product number, by that prefix, or when the product
				    // number starts with a listed entry.
				    var prefix = String.Concat(info.ProductNumber.TakeWhile(char.IsLetter));
				    if (cameraModels.Contains(info.ProductNumber) || cameraModels.Contains(prefix) || cameraModels.Any(m => info.ProductNumber.StartsWith(m)))
					    request.Timeout = 180000;
			    }


			    // The response body is not read. The upload counts as accepted once a response
			    // arrives without throwing.
			    using (var response = await request.GetResponseAsync()) { }

			    if (info.ProductNumber != "N/A")
			    {
					var cameraModels = new List<string>(new[] { "P3364-LV", "Q1635", "Q1661", "Q1662", "P3246-LVE", "Q3515-LV", "Q3526-LVE", "Q3517-LV", "Q6042-E", "P3345-LV", "Q1765-LE", "Q1775", "Q1775-SP"});
				    var prefix = String.Concat(info.ProductNumber.TakeWhile(char.IsLetter));

				    if (cameraModels.Contains(info.ProductNumber) || cameraModels.Contains(prefix))
				    {
					    // The upgrade process can take a while to finish.
					    Thread.Sleep(30000);
				    }
			    }
		    }
		    catch (OperationCanceledException)
		    {
			    // The final 100% is reported before rethrowing, so the caller still sees the
			    // cancellation.
			    if (this.UserSession.Progress == AxisMessageTypes.FirmwareUpgradeStart)
				    this.SendMessage(AxisHubMessageType.ProgressUpdate, new Dictionary<String, String> { { "Progress", "100" } });
				throw;
		    }
		    catch (Exception ex)
		    {
			    // Other failures are only logged, and the method still returns null.
			    this.SiSession.LogException(ex);
		    }

		    return null;
		}
		
		public async Task UpgradeFirmware(string firmwarePath)
        {
			try
            {
				// Only SystemUpgrade takes the system path. None, PreserveUpgradeOnly and Both all
				// use FlashUpgrade.
				switch (await GetSupportedFirmwareUpgradeModes())
                {
					case SupportedFirmwareUpgradeModes.SystemUpgrade:
						this.SystemUpgrade(firmwarePath);
						break;
					default:
						//call the old upgrade code as is for fallback
						this.FlashUpgrade(firmwarePath);
						break;
				}
			}
			catch(Exception ex)
            {
				this.SiSession.LogException(ex);
			}
		}

		protected async Task<StartFirmwareUpgradeResponse> StartFirmwareUpgrade(DeviceClient wrapper = null)
        {
			var formData = new KeyValuePair<String, String>[]
							   {
								   new KeyValuePair<String, String>(
									   "Upgrade",
									   "Upgrade")
							   };

			var uri = this.Uri.ForFlashUpgrade();
			var request = this.CreateRequest(uri, HttpMethod.Post, ContentTypes.FormData) as HttpWebRequest;
			var requestResponse = request.RequestAndParseDigest(this.UserName,
																	 this.Password,
																	 this.Uri.ForFlashUpgrade(),
																	 HttpMethod.Post,
																	 false);
			requestResponse.Timeout = this.BackupRestoreRequestTimeout;			// Needed if 'Discovery Client' is installed on the same workstation that runs the software (firmware should be uploaded to server)
			// The writer's current auto-flush setting is captured so the finally block can restore
			// it after it is enabled for the read.
			var autoFlush = StreamWriterProxy.AutoFlush(this.writer);
			try
			{
				using (var stream = await requestResponse.WriteRequestStream(formData, WebRequestMethods.Http.Post))
				using (var responseStream = await requestResponse.GetResponseStreamAsync())
				{
					String response;

					try
					{
						StreamWriterProxy.EnableAutoFlush(this.writer);
						response = await stream.ReadToEndAsync(this.BackupRestoreChunkResponseTimeout);
					}
					catch
					{
						// If reading the request stream fails, the body is read from the response
						// stream instead, with the same chunk timeout.
						response = await responseStream.ReadToEndAsync(this.BackupRestoreChunkResponseTimeout);
					}
					return response.Deserialize<StartFirmwareUpgradeResponse>();
				}
			}
			finally
			{
				StreamWriterProxy.EnableAutoFlush(this.writer, autoFlush);
			}
		}
	}
}
