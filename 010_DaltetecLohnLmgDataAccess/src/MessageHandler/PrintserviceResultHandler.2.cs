/*
 * Reads response.xml from a zipped print service response and writes the job status into the
 * Postkorb. It then raises a callback carrying the job id, organization id, description and
 * status. The constructor needs Postkorb.Current to be set at that moment and keeps it along with
 * the user data and an optional callback. HandleMessage returns true whenever no exception is
 * thrown along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using Daltetec.Lohn.Crosscutting.Logging.Log4NetLogger;
using Daltetec.Lohn.Lmg.DataAccess.Communication;
using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.LMG;
using DALTETEC.OneClick.Contracts.LMG.MarketPlace;
using DALTETEC.OneClick.Contracts.LMG.Postkorb;
using DALTETEC.OneClick.Contracts.LMG.Printservice;
using DALTETEC.OneClick.Contracts.LMG.SocialNetworkDtos;
using DALTETEC.OneClick.Contracts.Lohn.Scheduler;
using DALTETEC.OneClick.Contracts.ResourcesObjects;
using Daltetec.Lohn.Lmg.DataAccess.Contracts;
using Daltetec.Lohn.Lmg.DataAccess.Messagehandler.GenericMessages;

namespace Daltetec.Lohn.Lmg.DataAccess.MessageHandler;

public class PrintserviceResultHandler : GenericMessageHandlerBase
{
	private readonly Postkorb _postkorb;

	private readonly NotificationCallBackHandler _notificationCallBackHandler;

	private readonly UserdataXml _userdata;

	public PrintserviceResultHandler(string dataPath, UserdataXml userdata, NotificationCallBackHandler notificationCallBack)
		: base(dataPath)
	{
		_postkorb = Postkorb.Current;
		_userdata = userdata;
		_notificationCallBackHandler = notificationCallBack;
		if (_postkorb == null)
		{
			// Construction fails when no current Postkorb exists, so the handler cannot be built
			// before one is available.
			throw new ArgumentNullException("_postkorb");
		}
	}

	public bool HandleMessage(LmgMessageContext lmgMessageContext)
	{
		PrintserviceResponse responseXmlFromZip;
		using (MemoryStream data = new MemoryStream(lmgMessageContext.Content))
		{
			responseXmlFromZip = GetResponseXmlFromZip(data);
		}
		// param is a struct, so fields a branch does not set keep their default values.
		PrintservicePostkorbParam printservicePostkorbParam = default(PrintservicePostkorbParam);
		// The "B" format wraps the GUID in braces, as {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
		printservicePostkorbParam.JobId = responseXmlFromZip.JobId.ToString("B");
		PrintservicePostkorbParam param = printservicePostkorbParam;
		switch (responseXmlFromZip.Status)
		{
		// Status 1 stores the processing time as Received, while 2 and 3 store it as
		// SentPrintservice; any other status keeps only status and text. ToOADate turns the time
		// into an OLE Automation date double.
		case 1:
			param.Received = responseXmlFromZip.ProcessedOn.ToOADate();
			param.Status = responseXmlFromZip.Status;
			param.Infotext = responseXmlFromZip.StatusText;
			break;
		case 2:
			param.SentPrintservice = responseXmlFromZip.ProcessedOn.ToOADate();
			param.Status = responseXmlFromZip.Status;
			param.Infotext = responseXmlFromZip.StatusText;
			break;
		case 3:
			param.SentPrintservice = responseXmlFromZip.ProcessedOn.ToOADate();
			param.Status = responseXmlFromZip.Status;
			param.Infotext = responseXmlFromZip.StatusText;
			break;
		default:
			param.Infotext = responseXmlFromZip.StatusText;
			param.Status = responseXmlFromZip.Status;
			break;
		}
		_postkorb.WritePrintserviceEntry(param);
		List<SerializableKeyValuePair> content = new List<SerializableKeyValuePair>
		{
			new SerializableKeyValuePair
			{
				Key = Constants.JobID,
				Value = param.JobId.Trim('{').Trim('}')
			},
			new SerializableKeyValuePair
			{
				Key = Constants.OrgID,
				Value = _userdata.OrganizationId.ToString()
			},
			new SerializableKeyValuePair
			{
				Key = Constants.Text,
				Value = _userdata.Description
			},
			new SerializableKeyValuePair
			{
				Key = Constants.PrintServiceProcessingState,
				Value = responseXmlFromZip.Status.ToString()
			}
		};
		// The callback is optional; when it is null no notification is raised, but the method
		// still returns true.
		_notificationCallBackHandler?.Invoke(Constants.DruckAuftrag, NotificationMessageTypes.PrintJobStateChanged, content);
		return true;
	}

	private PrintserviceResponse GetResponseXmlFromZip(MemoryStream data)
	{
		using ZipArchive zipArchive = new ZipArchive(data, ZipArchiveMode.Read);
		using Stream stream = zipArchive.GetEntry("response.xml")?.Open();
		// Anything other than a PrintserviceResponse from the deserializer raises
		// InvalidDataException.
		if (!(new XmlSerializer(typeof(PrintserviceResponse)).Deserialize(stream) is PrintserviceResponse result))
		{
			throw new InvalidDataException();
		}
		return result;
	}
}
