/*
 * Copies User objects into new User instances, one at a time or as a list, so the results share no
 * object with the inputs.
 */
using fenviTix.Model;
using System.Collections.Generic;

namespace fenviTix.Converter
{
    public class UserModelConverter
    {
        public UserModelConverter() { }

        public User ToViewModel(User serverModel)
        {
            // Only these seven fields are copied; password, isStreaming, numberOfCoins and every
            // other field keep their defaults in the copy.
            return new User
            {
                id = serverModel.id,
                firstName = serverModel.firstName,
                lastName = serverModel.lastName,
                nickName = serverModel.nickName,
                email = serverModel.email,
                age = serverModel.age,
                hasProfilePic = serverModel.hasProfilePic
            };
        }
        
        public List<User> ToViewModels(IEnumerable<User> serverModels)
        {
            var viewModels = new List<User>();
            foreach (var serverModel in serverModels)
            {
                viewModels.Add(ToViewModel(serverModel));
            }
            return viewModels;
        }
    }
}
