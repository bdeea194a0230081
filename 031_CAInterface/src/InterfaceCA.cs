using System;
using System.Collections.Generic;
using CA.Interface.Model;

namespace CA.Interface
{
    /// <summary>
    /// 基于证书CA抽象接口(常规硬证书CA)
    /// </summary>
    public interface InterfaceCA
    {
        /// <summary>
        /// CA厂商COM接口对象是否初始化成功
        /// </summary>
        bool CaComObjInitSuccess { get;}
        /// <summary>
        /// 初始化CA厂商COM接口对象
        /// </summary>
        void InitializeCAComObj();
        /// <summary>
        /// 判定是否插入了CA证书Key
        /// </summary>
        /// <returns></returns>
        bool HasCAKey();
        /// <summary>
        /// 获取CA证书ID(返回格式为：CAType:CertID)
        /// </summary>
        /// <returns></returns>
        string GetCertID();
        /// <summary>
        /// 获取加密证书ID,返回加密证书certID(返回格式为：CAType:CertID，是常规证书ID加_ENC)
        /// </summary>
        /// <returns></returns>
        string GetEncCertID();

        /// <summary>
        /// 导出证书(返回格式为：CAType:CertID，是常规证书ID加_ENC)
        /// </summary>
        /// <returns></returns>
        string ExportEncPubCert();

        /// <summary>
        /// 导出签名证书(返回格式为：CAType:CertID)
        /// </summary>
        /// <returns></returns>
        string ExportSignPubCert();

        /// <summary>
        /// 获取当前CA类型(对应Hnca等)
        /// </summary>
        string CaType { get;}

        /// <summary>
        /// 根据证书ID导出指定证书(返回格式为：CAType:CertBase64Encoding)
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string ExportUserCert(string certID);
        /// <summary>
        /// 分析证书(可取得证书主题中的各项内容)
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="type">取值枚举CertInfoType中的值</param>
        /// <returns></returns>
        string GetCertInfo(string cert, short type);
        /// <summary>
        /// 使用指定证书对数据进行签名
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string SignedData(string certID, string data);
        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        bool VerifySignedData(string cert, string data, string signValue);
        /// <summary>
        /// 使用指定证书对文件进行签名
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        string SignedFile(string certID, string file);
        /// <summary>
        /// 验证文件签名
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="file"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        bool VerifySignedFile(string cert, string file, string signValue);

        /// <summary>
        /// 生成一定长度的随机数
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        string GenRandom(short length);
        /// <summary>
        /// 生成一个随机对称密钥
        /// </summary>
        /// <returns></returns>
        string GenRandomKey();


        /// <summary>
        /// 使用输入密钥密码加密数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string EncryptData(string key, string data);
        /// <summary>
        /// 使用输入密钥密码解密数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string DecryptData(string key, string data);

        /// <summary>
        /// 使用输入密钥密码加密文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <returns></returns>
        string EncryptFile(string key, string inFile, string outFile);
        /// <summary>
        /// 是否需要解密数字信封中的AES密钥
        /// </summary>
        /// <returns></returns>
        bool IsNeedDecryptKeyEnvelope();
        /// <summary>
        /// 使用输入密钥密码解密文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="inFile"></param>
        /// <param name="outFile"></param>
        /// <param name="sM2CSPNameList"></param>
        /// <returns></returns>
        bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile);

        /// <summary>
        /// 使用证书加密数据
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string PubKeyEnc(string cert, string data);
        /// <summary>
        /// 使用证书解密数据
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="encryptedData"></param>
        /// <returns></returns>
        string PriKeyDec(string certID, string encryptedData);
        /// <summary>
        /// 获取CA操作最后一次出错代码
        /// </summary>
        /// <returns></returns>
        int GetLastError();
        /// <summary>
        /// 获取CA操作最后一次出错信息
        /// </summary>
        /// <returns></returns>
        string GetLastErrorMsg();
        /// <summary>
        /// 获取单位名称(对总行CG,CA证书特定)
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string GetOrgName(string certID);
        /// <summary>
        /// 获取密钥口令(用于没有部署SM2Decrypto的情况)
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string GetEncryptPassword(string certID);
        /// <summary>
        /// 获取证书列表
        /// </summary>
        /// <returns></returns>
        List<CertInfo> GetCertInfoList();
        /// <summary>
        /// 根据证书ID设定当前证书
        /// </summary>
        /// <param name="certID"></param>
        void SetCurrentCertByID(string certID);
        /// <summary>
        /// 判定是否可以获取证书列表在显示证书列表框情况下
        /// </summary>
        /// <returns></returns>
        bool CanListCert();
        /// <summary>
        /// 获取证书有效期
        /// </summary>
        /// <returns></returns>
        DateTime GetValidTo();
        /// <summary>
        /// 使用证书加密指定数据
        /// </summary>
        /// <param name="base64Cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string Base64PubCertEncryptMsg(string base64Cert, string data);
        /// <summary>
        /// 获取文件哈希值
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string GetFileHash(string fileName);
    }

}
