/*
 * Sums the prices of cart goods and collects the stage ids of their packs, inside one lazily
 * created controller that also creates a service proxy and a reader for Config\BankFlow.config
 * when first built.
 */
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCartAndOrderService;
using System.Collections.Generic;
using System.IO;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    class GoodsController
    {
        private readonly ICommonServiceNormal commonServiceNormal;

        private static readonly object _obj = new object();

        private static GoodsController instance = null;
        private GetConfigFile getConfigFile;


        public static GoodsController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new GoodsController();
                        }
                    }
                }
                return instance;
            }
        }

        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(
                Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location),
                             "Config\\BankFlow.config"));
        }

        private GoodsController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        /// <param name="_shoppingCartGoods"></param>
        /// <param name="_stageIds"></param>
        /// <returns></returns>
        public double ComputeAmount(List<ShoppingCartGoods> _shoppingCartGoods, ref string _stageIds)
        {
            // Runs only when the first goods has at least one pack; otherwise it returns 0 and
            // leaves _stageIds untouched, whatever the other goods hold.
            double amount = 0;
            if (_shoppingCartGoods[0].PackInfoList != null && _shoppingCartGoods[0].PackInfoList.Count > 0)
            {
                // The first pack of the first goods seeds the list, which is why that goods' inner
                // loop starts at index 1.
                _stageIds = _shoppingCartGoods[0].PackInfoList[0].StageId;
                for (int i = 0; i < _shoppingCartGoods.Count; i++)
                {
                    double tempAmount;
                    // A price that does not parse adds 0.
                    double.TryParse(_shoppingCartGoods[i].price, out tempAmount);
                    amount += tempAmount;
                    // Goods with a null pack list still add their price but no stage ids. Example:
                    // prices "10.5" and "3", with packs A and B and then C, give 13.5 and "A,B,C".
                    for (int j = (i == 0 ? 1 : 0); _shoppingCartGoods[i].PackInfoList != null && j < _shoppingCartGoods[i].PackInfoList.Count; j++)
                    {
                        _stageIds += ",";
                        _stageIds += _shoppingCartGoods[i].PackInfoList[j].StageId;
                    }
                }
            }
            return amount;
        }
    }
}
