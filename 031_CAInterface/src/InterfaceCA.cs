using System;
using System.Collections.Generic;
using CA.Interface.Model;

namespace CA.Interface
{
    /// <summary>
    /// 基于证书CA抽象接口(常规硬证书CA)
    /// Common contract every CA vendor implementation fulfills; callers should check
    /// CaComObjInitSuccess after InitializeCAComObj before using other members.
    /// </summary>
    public interface InterfaceCA
    {
        /// <summary>
        /// CA厂商COM接口对象是否初始化成功
        /// CA安全组件是否初始化成功
        /// </summary>
        bool CaComObjInitSuccess { get;}
        /// <summary>
        /// 初始化CA厂商COM接口对象
        /// 初始化CA组件的互操作对象
        /// </summary>
        void InitializeCAComObj();
        /// <summary>
        /// 判定是否插入了CA证书Key
        /// 是否有CA密钥
        /// </summary>
        /// <returns></returns>
        bool HasCAKey();
        /// <summary>
        /// 获取CA证书ID(返回格式为：CAType:CertID)
        /// 获得签名证书ID（业务系统签名验证应该用签名证书ID来识别签名者）
        /// </summary>
        /// <returns></returns>
        string GetCertID();
        /// <summary>
        /// 获取加密证书ID,返回加密证书certID(返回格式为：CAType:CertID，是常规证书ID加_ENC)
        /// 获得加密证书ID（业务系统加密应该用加密证书ID来识别证书持有者）
        /// </summary>
        /// <returns></returns>
        string GetEncCertID();

        /// <summary>
        /// 导出证书(返回格式为：CAType:CertID，是常规证书ID加_ENC)
        /// 导出二进制的BASE64格式的加密证书
        /// </summary>
        /// <returns></returns>
        string ExportEncPubCert();

        /// <summary>
        /// 导出签名证书(返回格式为：CAType:CertID)
        /// 获得二进制的BASE64格式的签名证书
        /// </summary>
        /// <returns></returns>
        string ExportSignPubCert();

        /// <summary>
        /// 获取当前CA类型(对应Hnca等)
        /// 获得CA厂商类型（上海CFCA为fjca、北京CFCA为bjca、山西易安信CA为siea、上海数字安全CA为sheca,福建CFCA为chinafjca）
        /// </summary>
        string CaType { get;}

        /// <summary>
        /// 根据证书ID导出指定证书(返回格式为：CAType:CertBase64Encoding)
        /// 根据证书ID获取UKEY里的用户证书
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string ExportUserCert(string certID);
        /// <summary>
        /// 分析证书(可取得证书主题中的各项内容)
        /// 获取证书的信息
        /// </summary>
        /// <param name="cert">证书</param>
        /// <param name="type">取值枚举CertInfoType中的值
        /// 类型
        /// 1 版本
        /// 2 序列号HEXDECIMAL格式
        /// 3 颁发者DN
        /// 4 主题DN
        /// 5 生效时间
        /// 6 过期时间
        /// 7 算法
        /// 10 提取 SubjectDN 中 CommonName
        /// 11 提取邮件地址
        /// 14 提取 IssuerDN 中的 OrganizationName
        /// 15 提取 IssuerDN 中的 OrganizationUnitName
        /// 16 提取 IssuerDN 中的 CommonName
        /// 17 提取 IssuerDN 中的 CountryName
        /// 51 是否在有效期
        /// 52 是否信任 (证书类型，应该在设置证书前先设置根证书)
        /// </param>
        /// <returns></returns>
        string GetCertInfo(string cert, short type);
        /// <summary>
        /// 使用指定证书对数据进行签名
        /// 对数据摘要进行签名
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string SignedData(string certID, string data);
        /// <summary>
        /// 验证签名
        /// 验证对摘要数据签名
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="data"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        bool VerifySignedData(string cert, string data, string signValue);
        /// <summary>
        /// 使用指定证书对文件进行签名
        /// 对文件摘要值签名（注意：由于有的CA对文件摘要进行了BASE64编码，跟外部计算出来的不一致，所以对文件摘要签名不再有效，最好统一对数据摘要进行签名）
        /// </summary>
        /// <param name="certID"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        string SignedFile(string certID, string file);
        /// <summary>
        /// 验证文件签名
        /// 验证对文件摘要值签名
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="file"></param>
        /// <param name="signValue"></param>
        /// <returns></returns>
        bool VerifySignedFile(string cert, string file, string signValue);

        /// <summary>
        /// 生成一定长度的随机数
        /// 生成随机数(生成16字节的随机数，传16)
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        string GenRandom(short length);
        /// <summary>
        /// 生成一个随机对称密钥
        /// 生成SM4随机密钥
        /// </summary>
        /// <returns></returns>
        string GenRandomKey();


        /// <summary>
        /// 使用输入密钥密码加密数据
        /// 用密钥进行数据加密
        /// </summary>
        /// <param name="key">密钥(必须是GenRandomKey()这个方法生成的)</param>
        /// <param name="data">需要加密的数据</param>
        /// <returns></returns>
        string EncryptData(string key, string data);
        /// <summary>
        /// 使用输入密钥密码解密数据
        /// 用密钥进行数据解密
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="data">需要解密的数据</param>
        /// <returns></returns>
        string DecryptData(string key, string data);

        /// <summary>
        /// 使用输入密钥密码加密文件
        /// 用密钥进行文件加密
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="inFile">需要加密的文件</param>
        /// <param name="outFile">加密后输出的文件</param>
        /// <returns></returns>
        string EncryptFile(string key, string inFile, string outFile);
        /// <summary>
        /// 是否需要解密数字信封中的AES密钥
        /// 解密文件前是否需要先解密密钥信封
        /// </summary>
        /// <returns></returns>
        bool IsNeedDecryptKeyEnvelope();
        /// <summary>
        /// 使用输入密钥密码解密文件
        /// 用密钥进行文件解密
        /// </summary>
        /// <param name="key">密钥</param>
        /// <param name="inFile">需要解密的文件</param>
        /// <param name="outFile">解密后输出的文件</param>
        /// <param name="sM2CSPNameList"></param>
        /// <returns></returns>
        bool DecryptFile(string key, string sM2CSPNameList, string inFile, string outFile);

        /// <summary>
        /// 使用证书加密数据
        /// 用公钥进行数据加密
        /// </summary>
        /// <param name="cert">证书</param>
        /// <param name="data">需要加密的数据</param>
        /// <returns></returns>
        string PubKeyEnc(string cert, string data);
        /// <summary>
        /// 使用证书解密数据
        /// 用私钥进行数据解密
        /// </summary>
        /// <param name="certID">证书ID</param>
        /// <param name="encryptedData">需要解密的数据</param>
        /// <returns></returns>
        string PriKeyDec(string certID, string encryptedData);
        /// <summary>
        /// 获取CA操作最后一次出错代码
        /// 获取签名组件错误码(每次调用签名组件接口之后都应该调用此接口进行签名组件错误判断，常见错误是UKEY未插入或密码错误)
        /// </summary>
        /// <returns></returns>
        int GetLastError();
        /// <summary>
        /// 获取CA操作最后一次出错信息
        /// 获取签名组件错误信息
        /// </summary>
        /// <returns></returns>
        string GetLastErrorMsg();
        /// <summary>
        /// 获取单位名称(对总行CG,CA证书特定)
        /// 获取某证书的组织名
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string GetOrgName(string certID);
        /// <summary>
        /// 获取密钥口令(用于没有部署SM2Decrypto的情况)
        /// 获取某证书的加密秘钥
        /// </summary>
        /// <param name="certID"></param>
        /// <returns></returns>
        string GetEncryptPassword(string certID);
        /// <summary>
        /// 获取证书列表
        /// 获取当前UKEY证书列表
        /// </summary>
        /// <returns></returns>
        List<CertInfo> GetCertInfoList();
        /// <summary>
        /// 根据证书ID设定当前证书
        /// 设置当前使用的证书
        /// </summary>
        /// <param name="certID"></param>
        void SetCurrentCertByID(string certID);
        /// <summary>
        /// 判定是否可以获取证书列表在显示证书列表框情况下
        /// 是否可以列出证书
        /// </summary>
        /// <returns></returns>
        bool CanListCert();
        /// <summary>
        /// 获取证书有效期
        /// 获取证书有效时间Date
        /// </summary>
        /// <returns></returns>
        DateTime GetValidTo();
        /// <summary>
        /// 使用证书加密指定数据
        /// 用给定的Base64编码证书 对数据data进行加密
        /// </summary>
        /// <param name="base64Cert"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        string Base64PubCertEncryptMsg(string base64Cert, string data);
        /// <summary>
        /// 获取文件哈希值
        /// 获取文件摘要
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        string GetFileHash(string fileName);
    }

}
