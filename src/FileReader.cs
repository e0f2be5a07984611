/*
 * Describes one file read and its outcome. FileReadRequest holds a path, whether the content is
 * wanted as text or bytes, and an optional caller value. FileReadResult holds that request with
 * the string or byte content, or the exception raised.
 */
using System;


public class FileReadRequest
{
    public enum FileType
    {
        String,
        Byte
    }
    public string m_strPath;
    public FileReadRequest.FileType m_ReadType;
    public object m_Param;

    public FileReadRequest()
    {
    }
    public FileReadRequest(string path, FileReadRequest.FileType type, object param = null)
    {
        m_strPath = path;
        m_ReadType = type;
        m_Param = param;
    }
}

public class FileReadResult
{
    public FileReadRequest m_Request;
    public string m_strContent;
    public byte[] m_byteContent;
    public System.Exception m_Error;

    public FileReadResult()
    {

    }

    /// <summary>
    /// A result counts as failed only when an exception was stored; the content fields are not
    /// checked.
    /// </summary>
    public bool WithError()
    {
        return m_Error!=null;
    }

    public string GetStringContent()
    {
        return m_strContent;
    }

    public byte[] GetByteContent()
    {
        return m_byteContent;
    }
}
