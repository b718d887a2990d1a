// claimed by avatarshop
