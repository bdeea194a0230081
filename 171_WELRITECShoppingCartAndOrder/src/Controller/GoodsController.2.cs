/*
 * Sums the prices of shopping-cart goods and gathers their stage ids into one comma-separated
 * string. A lazily created singleton holds a service proxy and a reader for Config\BankFlow.config
 * beside the assembly, both made in the constructor. ComputeAmount itself uses neither of them.
 */
using System.Collections.Generic;
using System.IO;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    /// <summary>
    /// 商品控制类
    /// </summary>
    internal class GoodsController
    {
        private static readonly object _obj = new object();
        private static GoodsController instance = null;

        /// <summary>
        /// Double-checked locking: the locked second test ensures that only one thread constructs
        /// the instance.
        /// </summary>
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

        private readonly ICommonServiceNormal commonServiceNormal;
        private GetConfigFile getConfigFile = null;


        /// <summary>
        /// 创建读取本地配置文件对象
        /// </summary>
        public void NewConfigFileClass()
        {
            // Calling NewConfigFileClass again replaces the reader with a new one for the same
            // path.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BankFlow.config"));
        }
        private GoodsController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// 计算购物车里商品的总价格
        /// </summary>
        /// <param name="_shoppingCartGoods">购物车列表</param>
        /// <param name="_stageIds">阶段ids</param>
        /// <returns>总价格</returns>
        public double ComputeAmount(List<ShoppingCartGoods> _shoppingCartGoods, ref string _stageIds)
        {
            // The list must hold at least one item, since item 0 is read without a check. If item
            // 0 has no packs, nothing is summed: the result is 0 and _stageIds keeps its incoming
            // value.
            double sum = 0;
            if (_shoppingCartGoods[0].PackInfoList != null && _shoppingCartGoods[0].PackInfoList.Count > 0)
            {
                // The first pack of item 0 starts the id string, overwriting whatever the caller
                // passed in.
                _stageIds = _shoppingCartGoods[0].PackInfoList[0].StageId;
                for (int i = 0; i < _shoppingCartGoods.Count; i++)
                {
                    double a = 0;
                    // A price that fails to parse adds 0.
                    double.TryParse(_shoppingCartGoods[i].price, out a);
                    sum = sum + a;
                    // The other packs are appended comma-separated: from index 1 on for the first
                    // item (its first pack started the list), all of them for the later items.
                    for (int j = i == 0 ? 1 : 0; _shoppingCartGoods[i].PackInfoList != null && j < _shoppingCartGoods[i].PackInfoList.Count; j++)
                    {
                        _stageIds = _stageIds + ",";
                        _stageIds = _stageIds + _shoppingCartGoods[i].PackInfoList[j].StageId;
                    }
                }
            }
            // Example: prices "10" and "5.5", with item 0 holding stages A and B and item 1
            // holding C, give 15.5 and "A,B,C".
            return sum;
        }
    }
}
