/*
 * Sink for protocol entries and status updates of two record families. It is disposable, so
 * callers should dispose it once writing is done; struct arguments are passed as copies.
 */
using System;

namespace DALTETEC.OneClick.Contracts.ClearingCenter
{
	public interface IClearingCenterProtocol : IDisposable
	{
		void WriteElsterProtocolEntry(ADSElsterProtokollDataset param);
		void WriteElsterStatusUpdate(ADSElsterProtokollStatusDataset param);

		void WriteSvProtocolEntry(DorrinexProtBaseDataset param);
		void WriteSvProtocolStatusUpdate(DorrinexProtStatusDataset param);
	}
}
